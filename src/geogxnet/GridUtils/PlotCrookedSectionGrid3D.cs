/*
 * Shows a dialog (or reads saved settings in batch) and then displays a crooked section grid in a
 * 3D map view. Run shows or refreshes the form and calls Execute. Execute rejects grids whose
 * orientation is not 6 and builds a color transform for the data. It then projects the section's
 * trace into a straight section view. If any samples there double back, it draws a pixel plot.
 * Otherwise it resamples the grid onto a straight planar grid and a matching relief grid and
 * drapes them on a new view plane. hMAP and hMVIEW are either supplied by the caller through
 * RunWithView, or locked and released by Execute around each phase that needs the view.
 */
using System;
using System.Windows.Forms;
using System.IO;

using Ixritra.GX.Controls;
using Ixritra.GX.Controls.Helpers;

using GeoEngine.Core.GXNet;
using Ixritra.Core;
using Ixritra.Desktop.GXNet;

using VV = GeoEngine.Core.GXNet.CVV;
using VA = GeoEngine.Core.GXNet.CVA;
using VU = Ixritra.Desktop.GXNet.CVVU;
using PG = GeoEngine.Core.GXNet.CPG;
using Image = GeoEngine.Core.GXNet.CIMG;
using IPJ = GeoEngine.Core.GXNet.CIPJ;
using PJ = GeoEngine.Core.GXNet.CPJ;
using Math = System.Math;


namespace Ixritra.GX.GridUtils
{
    /// <summary>
    ///     A form to plot a section grid in 3D.</summary>
    [Translation("core", "GX/Grid")]
    public class PlotCrookedSectionGrid3D : BaseForm
    {
        /// <summary>
        /// Set to true only by RunWithView; it stays true for later calls on this instance. When
        /// false, Execute locks the current map and creates and disposes the view itself. When
        /// true, the caller owns the handles and they are never disposed here.
        /// </summary>
        private bool useExternalView;

        /// <summary>
        /// When true, the pixel-plot question is also asked in non-interactive runs; otherwise
        /// batch runs plot without asking.
        /// </summary>
        private bool forcePixelPlotWarning;
        /// <summary>
        /// Chooses which of the two pixel-plot question texts is shown; it has no other effect.
        /// </summary>
        private bool displayExistingGridWarning;

        /// <summary>
        /// Shared by Execute and InitializeViewProjectionIfNotSet, so both must run while a view is
        /// open. In the internal-handle mode these are set to null after every release, and the
        /// finally block relies on that to avoid releasing twice.
        /// </summary>
        private CMAP hMAP;
        private CMVIEW hMVIEW;

        /// <summary>
        /// Owns the INI component and is disposed in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private Ixritra.GX.Controls.PanelControl m_panelButtons;
        private Ixritra.GX.Controls.ButtonControl m_btnOK;
        private Ixritra.GX.Controls.ButtonControl m_btnCancel;
        private Ixritra.GX.Controls.FileEditControl fileEditControlGrid;
        private Ixritra.GX.Controls.ComboBoxControl comboBoxControlMethod;
        private Ixritra.GX.Controls.FileEditControl fileEditControlTable;
        private Ixritra.GX.Controls.LabelControl labelControlGrid;
        private Ixritra.GX.Controls.LabelControl labelControlMethod;
        private Ixritra.GX.Controls.LabelControl labelControlTable;
        /// <summary>
        /// Binds the grid, method and table controls and the CONTOUR value to parameters in group
        /// SECTIONPLOT3D. Batch runs load their values from there, and the OK button saves them.
        /// </summary>
        private Ixritra.GX.Controls.INI ini;
        private Ixritra.GX.Controls.LabelControl labelControlContourInterval;
        private Ixritra.GX.Controls.EditRealControl editRealControlContourInterval;

        /// <summary>
        /// Creates a new instance of the PlotCrookedSectionGrid3D class.
        /// </summary>
        public PlotCrookedSectionGrid3D()
        {
            // Designer constructor; no geo handle is passed to the base form.
            this.InitializeComponent();
        }


        /// <summary>
        /// Passes the host handle to BaseForm before building the controls.
        /// </summary>
        public PlotCrookedSectionGrid3D(IntPtr pGeo)
            : base(pGeo)
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Overrides base Dispose method.
        /// </summary>
        /// <param name="disposing">true if called from dispose.</param>
        protected override void Dispose(bool disposing)
        {
            // components is null if InitializeComponent never ran.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Gets or sets a value indicating whether the Warning dialog must be displayed when batch processing.
        /// </summary>
        public bool ForcePixelPlotWarning
        {
            get
            {
                return this.forcePixelPlotWarning;
            }

            set
            {
                this.forcePixelPlotWarning = value;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the Warning dialog must be displayed when batch processing and grafting onto an existing grid.
        /// </summary>
        public bool DisplayExistingGridWarning
        {
            get
            {
                return this.displayExistingGridWarning;
            }

            set
            {
                this.displayExistingGridWarning = value;
            }
        }

        /// <summary>
        /// Translation runs inside a grow bracket so controls can widen to fit translated text
        /// before the method list is filled. Each list item stores a numeric string that Execute
        /// parses into gridType.
        /// </summary>
        protected override void InitializeForm()
        {
            this.StartGrowFormDuringTranslation();
            this.TranslateControls();
            base.InitializeForm();

            // "6" matches no branch in the zone-building code of Execute, so, like any unknown
            // value, it falls to the histogram equal-area branch there. It is still passed as-is
            // to LayerIMG.
            this.comboBoxControlMethod.AddItem(this._("As last displayed"), TranslateForm._n("6"));
            this.comboBoxControlMethod.AddItem(this._("Default"), TranslateForm._n("0"));
            this.comboBoxControlMethod.AddItem(this._("Histogram equalization"), TranslateForm._n("3"));
            this.comboBoxControlMethod.AddItem(this._("Normal distribution"), TranslateForm._n("2"));
            this.comboBoxControlMethod.AddItem(this._("Linear"), TranslateForm._n("1"));
            this.comboBoxControlMethod.AddItem(this._("Log-linear"), TranslateForm._n("5"));

            // Overwrites whatever the table control holds with the SECTIONPLOT3D COLOR setting or
            // the global default.
            this.SetColorTableControlDefault();

            this.EndGrowFormDuringTranslation();
        }

        // Sets the ColorTableDataControl to the default setting for this method
        private void SetColorTableControlDefault()
        {
            string table = "";
            // An absent setting leaves table empty, which triggers the fallback below.
            CSYS.GtString("SECTIONPLOT3D", "COLOR", ref table);
            table = GetDefaultColorTableFileName(table);

            this.fileEditControlTable.SetFilePath(table);
        }

        /// <summary>
        /// Returns a non-empty name unchanged. An empty name is replaced with the
        /// MONTAJ.DEFAULT_COLOUR global; if that lookup returns 1, "colour.tbl" is used instead.
        /// The result is then resolved to a path with iFindPathEx. For example, empty input with
        /// the lookup returning 1 gives the resolved path of "colour.tbl".
        /// </summary>
        private static string GetDefaultColorTableFileName(string strColor)
        {
            // Check for a missing default value
            if (strColor.Length == 0)
            {
                if (CSYS.IiGlobal("MONTAJ.DEFAULT_COLOUR", ref strColor) == 1)
                {
                    strColor = TranslateForm._n("colour.tbl");
                }

                CSYS.iFindPathEx(strColor, 0, 5, ref strColor);
            }
            return strColor;
        }

        /// <summary>
        /// Adds no checks of its own, so the result always equals the base form's validation
        /// result.
        /// </summary>
        public override bool bValidateDialog(ref string strINIError, bool bUseErrorProvider)
        {
            bool bOk = true;

            if (!base.bValidateDialog(ref strINIError, bUseErrorProvider))
            {
                bOk = false;
            }

            return bOk;
        }

        /// <summary>
        /// The handles remain owned by the caller; Execute uses them but never locks, unlocks or
        /// disposes them.
        /// </summary>
        [CGXAttribute("")]
        /// <summary>
        /// Plot a 3D section grid in a 3D view where the map handle and map view handle are specified by the aplication.
        /// </summary>
        ///
        /// <param name="Map">
        /// The map handle.
        /// </param>
        ///
        /// <param name="View">
        /// The 3D map view handle.
        /// </param>
        public void RunWithView(CMAP Map, CMVIEW View)
        {
            hMAP = Map;
            hMVIEW = View;
            useExternalView = true;
            this.Run();
        }

        [CGXAttribute("")]
        public void Run()
        {
            // Starts as OK so a non-interactive run goes straight on to Execute after the controls
            // are loaded from the INI group.
            DialogResult dlgResult = DialogResult.OK;
            try
            {
                this.InitializeForm(); // Extend to GX

                // Interactive runs show the dialog; batch runs load control values from the saved
                // SECTIONPLOT3D parameters.
                if (CSYS.iInteractive() != 0)
                {
                    dlgResult = ShowDialog();
                }
                else
                {
                    this.ini.RefreshControls();
                }
            }
            catch (ApplicationException ex)
            {
                // An ApplicationException with an empty message is treated as a silent cancel; any
                // other message aborts the script.
                if (ex.Message.Length > 0)
                    CSYS.Abort(ex.Message);
                else
                    dlgResult = DialogResult.Cancel;

            }
            catch (Exception ex)
            {
                CSYS.Abort(this.CreateGXFailureMessage(ex.Message));
            }

            if (dlgResult == DialogResult.OK)
            {
                try
                {
                    Execute();
                }
                catch (Exception ex)
                {
                    // Errors with an empty message are swallowed, so the run ends without an
                    // abort.
                    if (ex.Message.Length > 0)
                        CSYS.Abort(ex.Message);
                }
            }
        }

        /// <summary>
        /// Runs in several phases: it checks input, builds the color transform, and maps the
        /// section trace into view coordinates. It then counts back-tracking samples and chooses
        /// either the pixel plot or the planar-grid plane. Handles start as null so the finally
        /// block can dispose exactly those that were created, whichever step aborts.
        /// </summary>
        private void Execute()
        {
            string strINIError = string.Empty;
            // Validated again here because batch runs never pass through the OK button.
            if (!this.bValidateDialog(ref strINIError, false))
                CSYS.Abort(strINIError);

            CVV gridVV = null;
            CVV viewVV = null;
            CVV zVV = null;
            CVA schVA = null;
            CVA atVA = null;
            CVV lineVV = null;

            Image hIMG = null;
            CITR hITR = null;
            CST hST = null;
            CAGG hAgg = null;
            IPJ viewIPJ = null;
            IPJ sectionIPJ = null;
            IPJ gridIPJ = null;
            PJ hPJ = null;
            CEMAP map = null;

            // Progress is switched on here and always switched off in finally.
            CSYS.Progress(1);
            try
            {
                string gridFile = this.fileEditControlGrid.strFilePath();

                int gridType;
                // A method value that does not parse falls back to 3, the histogram-equalization
                // item.
                if (!int.TryParse(this.comboBoxControlMethod.strGetValue(), out gridType)) gridType = 3;

                string color = this.fileEditControlTable.strFilePath();
                double contourInterval = this.editRealControlContourInterval.dGetValue();

                // Applied to the aggregate later only when it is neither -1e32 nor 0.
                double bright = CSYS.rGetReal("GRIDIMG3D", "BRIGHT");

                string viewName = string.Empty;

                // The view name is needed again each time the view is reopened below, so it is
                // kept in viewName for the whole method.
                if (!useExternalView)
                {
                    // In this situation, we are running in batch mode, and the calling application cannot
                    // manage a pre-opened map and view handle. We have to get these internally in order to do grids.
                    map = CEMAP.Current();
                    if (CSYS.iInteractive() != 0)
                    {
                        // An interactive run records the current 3D view name so a later batch
                        // replay targets the same view.
                        map.IGet3DViewName(ref viewName);
                        CSYS.SetString("SECTIONPLOT3D", "VIEW", viewName);
                    }
                    else
                    {
                        CSYS.GtString("SECTIONPLOT3D", "VIEW", ref viewName);
                        // A batch run with no recorded name falls back to the map's current 3D
                        // view.
                        if (viewName.Length == 0)
                        {
                            // If we are in batch, and using current 3d view, make sure there is a 3d view.
                            map.IGet3DViewName(ref viewName);
                        }
                    }

                    this.hMAP = map.Lock();
                    this.hMVIEW = CMVIEW.Create(this.hMAP, viewName, 2);
                }

                // viewName is empty in the external-view mode, so the message then shows an empty
                // name.
                if (this.hMVIEW.iIsView3D() == 0)
                    CSYS.Abort(string.Format(this._("Importing to 3D View '{0}' but it is not a 3D view"), viewName));

                hIMG = Image.CreateFile(5, gridFile, 0);

                sectionIPJ = IPJ.Create();
                hIMG.GetIPJ(sectionIPJ);

                // The grid's projection must report orientation 6, the case the message calls a
                // crooked section; anything else aborts before any output is made.
                var orientation = sectionIPJ.iGetOrientation();
                if (orientation != 6)
                {
                    CSYS.Abort(this._("this method works only with crooked section grids."));
                }

                // Must run while hMVIEW is open, because it may give an empty view the grid's
                // projection.
                this.InitializeViewProjectionIfNotSet(sectionIPJ);

                viewIPJ = IPJ.Create();
                hMVIEW.GetIPJ(viewIPJ);

                // The view is released for the long computation and reopened only when drawing
                // starts.
                if (!useExternalView)
                {
                    // In this situation, we are running in batch mode, and the calling application cannot
                    // manage a pre-opened map and view handle. We have to get these internally in order to do grids.
                    hMVIEW.Dispose();
                    hMVIEW = null;
                    map.UnLock();
                    hMAP = null;
                }

                double xo = 0.0, yo = 0.0, rotation = 0.0, dx = 0.0, dy = 0.0;
                hIMG.GetInfo(ref xo, ref yo, ref rotation, ref dx, ref dy);

                PG hPG = hIMG.GethPG();

                int nCols = hPG.iNCols();
                int nRows = hPG.iNRows();

                // Coloring
                hITR = CITR.CreateFile(color);

                if (hITR.iGetZoneModelType() == -1)
                {
                    double hmin = 0.0;
                    double hmax = 0.0;

                    hPG.Range(ref hmin, ref hmax);
                    hST = CST.Create();

                    // Create the ITR based on the grid's data range
                    if (gridType == 1)
                    {
                        // Linear and log-linear zones use the grid's full min/max range and the
                        // contour interval.
                        hITR.Linear(hmin, hmax, contourInterval);
                    }
                    else if (gridType == 5)
                    {
                        hITR.LogLinear(hmin, hmax, contourInterval);
                    }
                    else if (gridType == 2)
                    {
                        // First: finish calculating the statistics on the grid
                        hPG.Statistics(hST);

                        // Statistics 11 and 6 from hST are passed as the first two arguments of
                        // Normal, with 1 as the third.
                        double math_avg = hST.rGetInfo(11);
                        double median = hST.rGetInfo(6);

                        // Create the normal distribution using those stats - use 1 standard deviation to make
                        // the color contrast look better;
                        hITR.Normal(math_avg, median, 1, contourInterval);
                    }
                    else
                    {
                        // Create the histogram, with 1024 bins (even number is required) 
                        // from hmin to hmax 

                        hST.Histogram2(1024, hmin, hmax);

                        // Create the statistics object for the complete grid
                        hPG.Statistics(hST);

                        // Create the ITR based on the grid's statistics.
                        hITR.EqualArea(hST, contourInterval);
                    }
                }

                // Allocate space for output gridding
                viewVV = VV.CreateExt(5, nCols);
                // viewVV, zVV and gridVV are reused several times below with different lengths and
                // contents; each use resets them first.
                zVV = VV.CreateExt(5, nCols);
                schVA = VA.CreateExt(5, nCols, nRows);
                atVA = VA.CreateExt(5, nCols, nRows);

                lineVV = VV.CreateExt(5, nCols);

                // Each grid column c is read and stored at index c of atVA; the pixel plot later
                // reads the data values from atVA.
                for (int c = 0; c < nCols; c++)
                {
                    hPG.ReadCol(c, 0, nRows, lineVV);
                    atVA.SetVV(c, 0, lineVV);
                }

                gridVV = VV.CreateExt(5, nRows);

                // The first-order PolyFill uses the coefficients dx and yo. The resulting row is
                // then stored for every column of schVA.
                using (VV arrayVV = VV.CreateExt(5, 2))
                {
                    arrayVV.SetReal(0, dx);
                    arrayVV.SetReal(1, yo);
                    VU.PolyFill(gridVV, 1, arrayVV);
                }

                for (int c = 0; c < nCols; c++)
                {
                    schVA.SetVV(c, 0, gridVV);
                }

                // Create sample schema VV's
                using (VV arrayVV = VV.CreateExt(5, 2))
                {
                    viewVV.SetLen(nCols);
                    arrayVV.SetReal(0, rotation);
                    arrayVV.SetReal(1, xo);
                    VU.PolyFill(viewVV, 1, arrayVV);
                }

                zVV.SetLen(nCols);
                zVV.FillReal(dx);

                gridVV.SetLen(nCols);
                gridVV.FillReal(0.0);

                hPJ = PJ.CreateIPJ(sectionIPJ, viewIPJ);
                // The three VVs are converted in place, so from here on they hold view
                // coordinates. That is why the pixel-plot branch rebuilds them.
                hPJ.ConvertVV3(viewVV, zVV, gridVV); // Convert from schema to view coordinates

                // endx/endy come from the first column and stax/stay from the last. Only these two
                // points define the straight chord of the section.
                double endx = viewVV.rGetReal(0);
                double stax = viewVV.rGetReal(nCols - 1);

                double endy = zVV.rGetReal(0);
                double stay = zVV.rGetReal(nCols - 1);

                double midx = 0.5 * (endx + stax);
                double midy = 0.5 * (endy + stay);

                double rot;
                // Equal X values give rot 0 with midy zeroed, and equal Y values give rot 90 with
                // midx zeroed. Otherwise the angle comes from atan2, scaled by 180/π (rArcCos(-1)
                // is π). For example, ends (0,0) and (100,100) give 45.
                if (endx == stax)
                {
                    rot = 0;
                    midy = 0;
                }
                else if (endy == stay)
                {
                    rot = 90;
                    midx = 0;
                }
                else
                {
                    rot = CMATH.rArcTan2(stax - endx, stay - endy) * 180.0 / CMATH.rArcCos(-1);
                }

                gridIPJ = IPJ.Create();
                gridIPJ.SetSectionView(midx, midy, 0.0, rot, 0);

                {
                    // Generating Crooked section plots, we get outof sample samples - from lines that don't curve back.
                    // We do not have a way to prevent these or display them. It makes a mess and they are not that meaningful.               
                    int ndummies;
                    // The column positions are projected into the straight section view built
                    // above. iDummyBackTracks then returns the count of back-tracking samples; any
                    // such sample sends the grid to the pixel plot.
                    using (VV checkXVV = VV.CreateExt(5, 0))
                    {
                        using (VV checkYVV = VV.CreateExt(5, 0))
                        {
                            using (VV checkZVV = VV.CreateExt(5, 0))
                            {
                                checkXVV.Copy(viewVV);
                                checkYVV.Copy(zVV);
                                checkZVV.SetRealN(0, viewVV.iLength(), 0.0);

                                // hPJ is replaced rather than a second variable used, so the
                                // finally block disposes only the last transform.
                                hPJ.Dispose();
                                hPJ = PJ.CreateIPJ(viewIPJ, gridIPJ);
                                hPJ.ConvertVV3(checkXVV, checkYVV, checkZVV);

                                ndummies = VU.iDummyBackTracks(checkXVV);
                            }
                        }
                    }

                    if (ndummies > 0)
                    {
                        bool useretval = true;
                        // The question is asked only when iInteractive returns 1 or
                        // forcePixelPlotWarning is set; otherwise useretval stays true and the
                        // plot is drawn.
                        if (CSYS.iInteractive() == 1 || this.forcePixelPlotWarning)
                        {
                            // Ask the user whether the pixel plot should be displayed
                            string displaytext;
                            if (this.displayExistingGridWarning)
                            {
                                displaytext =
                                    this._(
                                        "The selected section grid either backtracks or curves back on itself.\r\nCurrently these grids can only be displayed as a pixel plot.\r\n\r\nDo you wish to display the pixel plot?");
                            }
                            else
                            {
                                displaytext =
                                    this._(
                                        "The grid created from the selected section window either backtracks or curves back on itself.\r\nCurrently these grids can only be displayed as a pixel plot.\r\n\r\nDo you wish to display the pixel plot?");
                            }
                            DialogResult db =
                                MessageBox.Show(displaytext,
                                                this._("Plot Crooked Section Grid"), MessageBoxButtons.YesNo,
                                                MessageBoxIcon.Question);

                            if (db == DialogResult.No)
                                useretval = false;
                        }

                        if (useretval)
                        {

                            if (!useExternalView)
                            {
                                // In this situation, we are running in batch mode, and the calling application cannot
                                // manage a pre-opened map and view handle. We have to get these internally in order to do grids.
                                this.hMAP = map.Lock();
                                this.hMVIEW = CMVIEW.Create(this.hMAP, viewName, 2);
                            }

                            // Convert the file into fake schema to allow for pixel plotting
                            // This will at least allow the user to see where the grid data is located in real space
                            using (VV pVV = VV.CreateExt(5, 2))
                            {
                                viewVV.SetLen(nCols);
                                pVV.SetReal(0, rotation);
                                pVV.SetReal(1, xo);
                                VU.PolyFill(viewVV, 1, pVV);
                            }
                            zVV.SetLen(nCols);
                            zVV.FillReal(dx);

                            gridVV.SetLen(nCols);
                            gridVV.FillReal(0.0);

                            // The section projection converts the buffers here. Its orientation is
                            // then cleared so the view's working projection is not oriented. The
                            // plot is named "PIX_" plus the grid's base file name.
                            sectionIPJ.ConvertOrientationWarpVV(viewVV, zVV, gridVV, 1);
                            string gridName = string.Format("PIX_{0}", Path.GetFileNameWithoutExtension(gridFile));

                            sectionIPJ.ClearOrientation();
                            hMVIEW.SetWorkingIPJ(sectionIPJ);
                            CMVU.CDIPixelPlot3D(hMVIEW, gridName, atVA, schVA, viewVV, zVV, hITR);
                        }
                    }
                    else
                    {
                        // The plane is positioned by specifying the XYZ coordinates of it's X AXIS
                        // if the input is wrong (vertical) then use the output (horizontal)
                        // Conversion may be necessary if input and output in different units

                        // Scale XYZ and DX, DY to gridded units
                        double uFrom = 1, uTo = 1;
                        string sUnitsFrom = string.Empty, sUnitsTo = string.Empty;
                        sectionIPJ.IGetUnits(ref uFrom, ref sUnitsFrom); // unit scale X to view
                        viewIPJ.IGetUnits(ref uTo, ref sUnitsTo);        // unit scale of the view

                        if (!sUnitsFrom.Equals(sUnitsTo))
                        {
                            double sfct = uFrom / uTo;
                            xo *= sfct;
                            yo *= sfct;
                            rotation *= sfct;
                            dx *= sfct;
                        }

                        // Original grid spacing
                        double odx = stax - endx;
                        double ody = stay - endy;
                        double hyp = Math.Sqrt(odx * odx + ody * ody);
                        double dx2 = hyp / (double)(nCols - 1);

                        string gridName;
                        string gridNameRelief;

                        // pPG receives resampled data and pPG2 the relief, both nRows by nCols.
                        // The nRows-long VVs are scratch buffers for one column at a time.
                        using (PG pPG = PG.Create(nRows, nCols, 4))
                        {
                            using (PG pPG2 = PG.Create(nRows, nCols, 4))
                            {
                                using (VV gridColVV = VV.Create(1, nRows))
                                {
                                    using (VV reliefVV = VV.Create(1, nCols)) 
                                    {
                                        using (VV indexVV = VV.Create(1, nRows))
                                        {
                                            using (VV resultVV = VV.Create(1, nRows))
                                            {
                                                // distVV holds, for each output column, a fractional
                                                // column index into the source grid, or dummy where
                                                // the chord position falls outside the section. The
                                                // arguments passed here are rotation and xo as the
                                                // origin and spacing parameters.
                                                using (VV distVV = this.GetIndicesIntoOriginalGridForOutput(
                                                    sectionIPJ,
                                                    viewIPJ,
                                                    rotation, xo,
                                                    endx,
                                                    endy,
                                                    stax,
                                                    stay,
                                                    nCols, dx2,
                                                    reliefVV))
                                                {
                                                    for (int c = 0; c < nCols; c++)
                                                    {
                                                        double originalGridCol = distVV.rGetReal(c);
                                                        // The actual index into the original grid 
                                                        this.GetColumnData(hPG, nCols, originalGridCol, indexVV, resultVV,
                                                                           gridColVV);

                                                        // Write to output - has fractional adjustment
                                                        // applied to this grid column
                                                        pPG.WriteCol(c, 0, 0,
                                                                     gridColVV);

                                                        // indexVV is reused as a buffer: it is filled with
                                                        // column c's relief so the whole relief column holds
                                                        // one value.
                                                        indexVV.SetRealN(0, -1,
                                                                          reliefVV.rGetReal(c));
                                                        // Relief of each output grid column
                                                        pPG2.WriteCol(c, 0, 0, indexVV);
                                                        // Each column has the same relief
                                                    }

                                                    // Keeps the pixel-registration option when the input
                                                    // name carries "PIXEL=1".
                                                    if (gridFile.Contains(TranslateForm._n("PIXEL=1")))
                                                    {
                                                        gridName = string.Format("{0}_Planar.grd(GRD,PIXEL=1)",
                                                                                 Path.GetFileNameWithoutExtension(
                                                                                     gridFile));
                                                    }
                                                    else
                                                    {
                                                        gridName = string.Format("{0}_Planar.grd(GRD)",
                                                                                 Path.GetFileNameWithoutExtension(
                                                                                     gridFile));
                                                    }

                                                    gridNameRelief =
                                                        string.Format("{0}_Relief.grd(GRD)",
                                                                      Path.GetFileNameWithoutExtension(gridFile));

                                                    using (Image pGrid = Image.CreateNewFile(4, 1,
                                                                                             nCols, nRows,
                                                                                             gridName))
                                                    {
                                                        using (Image pGrid2 = Image.CreateNewFile(
                                                            4, 1, nCols,
                                                            nRows,
                                                            gridNameRelief))
                                                        {
                                                            pGrid.SetPG(pPG);
                                                            pGrid2.SetPG(pPG2);

                                                            // This must be in non-oriented coordinates
                                                            // for interpolation to work.
                                                            viewIPJ.ClearCoordinateSystem();
                                                            pGrid.SetIPJ(viewIPJ);
                                                            pGrid2.SetIPJ(viewIPJ);

                                                            pGrid.SetInfo(dx2, yo, 0.0, dx, 0.0);
                                                            pGrid2.SetInfo(dx2, yo, 0.0, dx, 0.0);
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }

                        string gridFilenameNoPath = "";
                        // Get the base named from the displayed grid.
                        CSTR.IFileNamePart(gridFile, ref gridFilenameNoPath, 0);

                        if (!useExternalView)
                        {
                            // In this situation, we are running in batch mode, and the calling application cannot
                            // manage a pre-opened map and view handle. We have to get these internally in order to do grids.
                            this.hMAP = map.Lock();
                            this.hMVIEW = CMVIEW.Create(this.hMAP, viewName, 2);
                        }

                        int planeId = hMVIEW.iFindPlane(gridFilenameNoPath);
                        // An existing plane of that name is deleted first, so only one plane per
                        // grid remains.
                        if (planeId != -1)
                        {
                            hMVIEW.DeletePlane(planeId, 1);
                        }

                        planeId = hMVIEW.iCreatePlane(gridFilenameNoPath);

                        // The plane is anchored at the chord's first end (endx, endy). It is
                        // turned by rot-90 and uses the relief grid as its surface.
                        hMVIEW.SetPlaneEquation(planeId, -90, 0, rot - 90, endx, endy, 0, 1, 1, 1);
                        hMVIEW.SetPlaneSurface(planeId, gridNameRelief);
                        int dopts = 64;
                        hMVIEW.SetPlaneSurfInfo(planeId, dopts, 0, 1.0, -9.0e31, 1.0e32);

                        // Get the class - restore when done
                        string dataClass = string.Empty;
                        // The Data class name is saved because Aggregate renames it. It is
                        // restored right after Aggregate, once the class names below have routed
                        // the new aggregate into this view and plane.
                        hMAP.IGetClassName("Data", ref dataClass);

                        hMAP.SetClassName("Data", viewName);
                        hMAP.SetClassName("Plane", gridFilenameNoPath);

                        hAgg = CAGG.Create();
                        CSYS.ProgName(this._("Layer"), 1);

                        hAgg.LayerIMG(gridName, gridType, color, contourInterval);
                        if (bright != -1.0e32 && bright != 0.0)
                        {
                            hAgg.ChangeBrightness(bright);
                        }
                        // The group name comes from the planar grid's lower-case base name, with
                        // the suffix "s" only when gridType is 4.
                        string hGGData = Path.GetFileNameWithoutExtension(gridName).ToLower();

                        string groupPostScript = string.Empty;
                        if (gridType == 4)
                        {
                            groupPostScript = TranslateForm._n("s");
                        }

                        string aggName = string.Empty;
                        CSTR.IGenGroupName(TranslateForm._n("AGG"), hGGData, groupPostScript, ref aggName);

                        hMVIEW.Aggregate(hAgg, aggName);

                        // Restore the Data class for the data that isn't displayed. This is required
                        // because the call to .aggregate changes the name of the 'Data' class to the name of the
                        // aggregate data that was just created
                        hMAP.SetClassName(TranslateForm._n("Data"), dataClass);
                        if (!useExternalView)
                        {
                            // In this situation, we are running in batch mode, and the calling application cannot
                            // manage a pre-opened map and view handle. We have to get these internally in order to do grids.
                            hMVIEW.Dispose();
                            hMVIEW = null;
                            map.UnLock();
                            hMAP = null;
                        }
                    }
                }
            }
            finally
            {
                // Everything created above is disposed here whichever step aborted.
                CSYS.Progress(0);

                if (gridVV != null) gridVV.Dispose();
                if (viewVV != null) viewVV.Dispose();
                if (schVA != null) schVA.Dispose();
                if (atVA != null) atVA.Dispose();
                if (zVV != null) zVV.Dispose();
                if (lineVV != null) lineVV.Dispose();
                if (hIMG != null) hIMG.Dispose();
                if (hITR != null) hITR.Dispose();
                if (hST != null) hST.Dispose();
                if (hAgg != null) hAgg.Dispose();
                if (viewIPJ != null) viewIPJ.Dispose();
                if (sectionIPJ != null) sectionIPJ.Dispose();
                if (gridIPJ != null) gridIPJ.Dispose();
                if (hPJ != null) hPJ.Dispose();

                // In the internal-handle mode this releases a view or map still held when a step
                // failed between lock and unlock. Handles already released were set to null, so
                // they are not released twice.
                if (!useExternalView)
                {
                    if (hMVIEW != null)
                    {
                        hMVIEW.Dispose();
                        hMVIEW = null;
                    }
                    if (hMAP != null)
                    {
                        map.UnLock();
                        hMAP = null;
                    }
                }
            }
        }

        /// <summary>
        /// Acts only when the view's projection is empty. It then copies the grid's projection,
        /// clears its orientation and sets it on the view, leaving the grid's own projection
        /// unchanged.
        /// </summary>
        private void InitializeViewProjectionIfNotSet(IPJ hGridIPJ)
        {
            if (hMVIEW.iIsProjectionEmpty() == 1)
            {
                using (IPJ tmpIPJ = IPJ.Create())
                {
                    hGridIPJ.Copy(tmpIPJ);
                    tmpIPJ.ClearOrientation();
                    hMVIEW.SetIPJ(tmpIPJ);
                }
            }
        }

        /// <summary>
        /// For each of nx output columns it finds the position along the straight chord from
        /// (dX1,dY1) to (dX2,dY2), spaced dx2 apart, and looks it up in the section's trace. It
        /// returns that position as a fractional source column index and writes the relief at that
        /// position into reliefVV. Entries it cannot place stay dummy. The caller owns the returned
        /// VV.
        /// </summary>
        private VV GetIndicesIntoOriginalGridForOutput(IPJ hGridIPJ,
                                                       IPJ hViewIPJ,
                                                       double dGridXo,
                                                       double dGridDx,
                                                       double dX1,
                                                       double dY1,
                                                       double dX2,
                                                       double dY2,
                                                       int nx,
                                                       double dx2,
                                                       VV reliefVV)
        {
            // Returns the of locations (original grid coordinates) that will be used for output
            VV resultVV = VV.Create(1, nx);
            // Both outputs start as dummy, so any column skipped by the loop stays dummy and
            // GetColumnData turns it into an all-dummy column.
            resultVV.SetRealN(0, nx, Ixritra.Core.Data.DoubleDummy);
            reliefVV.SetRealN(0, nx, Ixritra.Core.Data.DoubleDummy);

            using (VV gridXVV = VV.Create(1, 0))
            {
                using (VV gridYVV = VV.Create(1, 0))
                {
                    using (VV gridReliefVV = VV.Create(1, 0))
                    {
                        // Section view from the grid - original grid coordinates to relief on grid line
                        using (IPJ rotationIPJ = this.GetRotationIPJ(dX1, dY1, dX2, dY2))
                        {
                            int orientation = 0;

                            // NOTE. The S axis is Y in export coordinates - which is not intuitive.

                            hGridIPJ.GetCrookedSectionViewVVs(gridXVV, gridYVV, gridReliefVV, ref orientation);

                            using (IPJ sectionViewIPJ = IPJ.Create())
                            {
                                // A copy without orientation is used, so only the trace's Y and
                                // relief are taken into view coordinates.
                                hGridIPJ.Copy(sectionViewIPJ);
                                sectionViewIPJ.ClearOrientation();

                                using (PJ PJ = PJ.CreateIPJ(sectionViewIPJ, hViewIPJ))
                                {
                                    PJ.ConvertVV(gridYVV, gridReliefVV);
                                }

                                {
                                    // S axis is Y (Geographic coordinates)
                                    double grdFactor = 1.0;
                                    double viewFactor = 1.0;
                                    string pGridUnits = string.Empty;
                                    string pViewUnits = string.Empty;

                                    sectionViewIPJ.IGetUnits(ref grdFactor, ref pGridUnits);
                                    hViewIPJ.IGetUnits(ref viewFactor, ref pViewUnits);
                                    {
                                        // gridXVV is scaled by the ratio of the section's unit
                                        // factor to the view's every time, even when the units
                                        // match.
                                        double factor = grdFactor / viewFactor;
                                        gridXVV.Trans(0.0, factor);
                                    }
                                }
                            }

                            // Shifting by the chord's first end and then applying the rotation
                            // turns gridYVV into distance along the chord and gridReliefVV into
                            // the value across it.
                            gridYVV.Trans(-dX1, 1.0);
                            gridReliefVV.Trans(-dY1, 1.0);
                            rotationIPJ.iConvertWarpVV(gridYVV, gridReliefVV, 1);

                            int nvv = gridYVV.iLength();
                            // The first and last samples act as the trace's ends. The end slopes
                            // from the first two and last two samples extrapolate up to one dx2
                            // past each end, so the trace needs at least two samples.
                            double xmax = gridXVV.rGetReal(0);
                            double xmin = gridXVV.rGetReal(nvv - 1);
                            double ymax = gridYVV.rGetReal(0);
                            double ymin = gridYVV.rGetReal(nvv - 1);
                            double rmax = gridReliefVV.rGetReal(0);
                            double rmin = gridReliefVV.rGetReal(nvv - 1);
                            double yxsmax = (gridXVV.rGetReal(1) - gridXVV.rGetReal(0)) / (gridYVV.rGetReal(1) - gridYVV.rGetReal(0));
                            double yxsmin = (gridXVV.rGetReal(nvv - 1) - gridXVV.rGetReal(nvv - 2)) / (gridYVV.rGetReal(nvv - 1) - gridYVV.rGetReal(nvv - 2));
                            double rxsmax = (gridReliefVV.rGetReal(1) - gridReliefVV.rGetReal(0)) / (gridYVV.rGetReal(1) - gridYVV.rGetReal(0));
                            double rxsmin = (gridReliefVV.rGetReal(nvv - 1) - gridReliefVV.rGetReal(nvv - 2)) / (gridYVV.rGetReal(nvv - 1) - gridYVV.rGetReal(nvv - 2));
                            // Column k sits at distance k*dx2. Columns within dx2 before the first
                            // end use the first slope, and columns up to dx2 past the last end use
                            // the last slope. Columns between the ends are interpolated, and all
                            // others are skipped. For example, with ends at 0 and 1000 and dx2 10:
                            // y=0 uses the first sample, y=1005 extrapolates and y=1015 stays
                            // dummy.
                            for (int k = 0; k < nx; k++)
                            {
                                double y = k * dx2;
                                if (y >= ymax - dx2)
                                {
                                    double xx;
                                    double rr;
                                    if (y <= ymax)
                                    {
                                        xx = xmax + (y - ymax) * yxsmax;
                                        rr = rmax + (y - ymax) * rxsmax;
                                    }
                                    else if (y <= ymin + dx2)
                                    {
                                        if (y >= ymin)
                                        {
                                            xx = xmin + (y - ymin) * yxsmin;
                                            rr = rmin + (y - ymin) * rxsmin;
                                        }
                                        else
                                        {
                                            int ind = -1;
                                            int ind2 = -1;
                                            // A search that brackets nothing leaves the column
                                            // dummy.
                                            VU.BinarySearch(gridYVV, y, ref ind, ref ind2);
                                            if (ind == -1 || ind2 == -1)
                                            {
                                                continue;
                                            }

                                            if (ind == ind2)
                                            {
                                                xx = gridXVV.rGetReal(ind);
                                                rr = gridReliefVV.rGetReal(ind);
                                            }
                                            else
                                            {
                                                double y2 = gridYVV.rGetReal(ind);
                                                double y3 = gridYVV.rGetReal(ind2);
                                                double r2 = gridReliefVV.rGetReal(ind);
                                                double r3 = gridReliefVV.rGetReal(ind2);
                                                double x2 = gridXVV.rGetReal(ind);
                                                double x3 = gridXVV.rGetReal(ind2);
                                                // This interpolates linearly between the bracketing
                                                // samples. For example, y=500 between y2=490 and
                                                // y3=510 gives the midpoint of x2 and x3.
                                                xx = x2 + (y - y2) * (x3 - x2) / (y3 - y2);
                                                rr = r2 + (y - y2) * (r3 - r2) / (y3 - y2);
                                            }
                                        }
                                    }
                                    else
                                    {
                                        continue;
                                    }

                                    // The result is (xx - dGridXo) / dGridDx. For example, xx
                                    // 112.5 with 100 and 5 gives index 2.5.
                                    xx = (xx - dGridXo) / dGridDx; // Original grid coordinates
                                    resultVV.SetReal(k, xx);
                                    reliefVV.SetReal(k, rr);
                                }
                            }
                        }
                    }
                }
            }
            return resultVV;
        }

        /// <summary>
        /// Fills dataVV with one output column for a fractional source index. Dummy, negative or
        /// greater-than-last indices give an all-dummy column, and whole indices read that column
        /// directly. Otherwise two adjacent columns are blended by weight. vv1 and vv2 are
        /// caller-supplied scratch buffers.
        /// </summary>
        private void GetColumnData(PG hPG, int nCols, double index, VV vv1, VV vv2, VV dataVV)
        {
            if (index == Ixritra.Core.Data.DoubleDummy || index < 0 || index > nCols - 1)
            {
                dataVV.SetRealN(0, -1, Ixritra.Core.Data.DoubleDummy);
            }
            else
            {
                int index1 = (int)Math.Floor(index);
                double rem = index - index1;
                if (rem == 0.0)
                {
                    // The last-column branch below reads the column as-is rather than blending
                    // with a column past the end.
                    hPG.ReadCol(index1, 0, 0, dataVV);
                }
                else if (index1 == nCols - 1)
                {
                    hPG.ReadCol(index1, 0, 0, dataVV);
                }
                else
                {
                    hPG.ReadCol(index1, 0, 0, vv1);
                    hPG.ReadCol(index1 + 1, 0, 0, vv2);
                    // Weights follow the fraction. For example, index 2.25 gives 0.75 of column 2
                    // plus 0.25 of column 3.
                    vv1.Add2(1 - rem, vv2, rem, dataVV);
                }
            }
        }

        /// <summary>
        /// Builds a warp from the chord's angle ang = atan2(dY2-dY1, dX2-dX1). Its upper-left block
        /// is [cos, sin; sin, -cos], and the rest is identity. For a chord along +X this is
        /// [1,0;0,-1]. The caller must dispose the returned IPJ.
        /// </summary>
        private IPJ GetRotationIPJ(double dX1, double dY1, double dX2, double dY2)
        {
            double dy = dY2 - dY1;
            double dx = dX2 - dX1;
            double ang = Math.Atan2(dy, dx);
            double tempm = Math.Sin(ang);
            double tempn = Math.Cos(ang);
            IPJ pIPJ = IPJ.Create();

            pIPJ.AddMatrixWarp(tempn, tempm, 0, 0,
                               tempm, -tempn, 0, 0,
                               0, 0, 1, 0,
                               0, 0, 0, 1);
            return pIPJ;
        }

        private void m_btnOK_Click(object sender, System.EventArgs e)
        {
            try
            {
                // A failed validation sets DialogResult to None so the dialog stays open and
                // nothing is saved.
                if (!bValidateDialog())
                {
                    this.DialogResult = DialogResult.None;
                    return;
                }

                // Only valid values are written to the SECTIONPLOT3D group, and batch runs later
                // read them back.
                this.ini.SyncDiskToMatchCurrentControls();
            }
            catch(System.Exception ex)
            {
                if (ex.Message.Length > 0)
                {
                    MessageBox.Show(ex.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }

                // The error is cleared after showing it so the dialog can be retried without a
                // pending error.
                CSYS.iClearErrAP();
                this.DialogResult = DialogResult.None;
            }
        }

        /// <summary>
        /// Designer-built layout. The INI defaults are METHOD "3" and CONTOUR -1e32, and the
        /// contour control's default is also -1e32.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PlotCrookedSectionGrid3D));
            Ixritra.GX.Controls.RealParameter realParameter1 = new Ixritra.GX.Controls.RealParameter();
            Ixritra.GX.Controls.StringParameter stringParameter1 = new Ixritra.GX.Controls.StringParameter();
            Ixritra.GX.Controls.StringParameter stringParameter2 = new Ixritra.GX.Controls.StringParameter();
            Ixritra.GX.Controls.StringParameter stringParameter3 = new Ixritra.GX.Controls.StringParameter();
            this.fileEditControlGrid = new Ixritra.GX.Controls.FileEditControl();
            this.comboBoxControlMethod = new Ixritra.GX.Controls.ComboBoxControl();
            this.fileEditControlTable = new Ixritra.GX.Controls.FileEditControl();
            this.m_panelButtons = new Ixritra.GX.Controls.PanelControl();
            this.m_btnOK = new Ixritra.GX.Controls.ButtonControl();
            this.m_btnCancel = new Ixritra.GX.Controls.ButtonControl();
            this.labelControlGrid = new Ixritra.GX.Controls.LabelControl();
            this.labelControlMethod = new Ixritra.GX.Controls.LabelControl();
            this.labelControlTable = new Ixritra.GX.Controls.LabelControl();
            this.ini = new Ixritra.GX.Controls.INI(this.components);
            this.labelControlContourInterval = new Ixritra.GX.Controls.LabelControl();
            this.editRealControlContourInterval = new Ixritra.GX.Controls.EditRealControl();
            this.m_panelButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // fileEditControlGrid
            // 
            resources.ApplyResources(this.fileEditControlGrid, "fileEditControlGrid");
            this.fileEditControlGrid.ErrorProviderBuddy = null;
            this.fileEditControlGrid.Filters = new Ixritra.GX.Controls.Helpers.FileFilters[] {
        Ixritra.GX.Controls.Helpers.FileFilters.grd};
            this.fileEditControlGrid.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.SameAsPreviousSibling;
            this.fileEditControlGrid.Name = "fileEditControlGrid";
            // 
            // comboBoxControlMethod
            // 
            resources.ApplyResources(this.comboBoxControlMethod, "comboBoxControlMethod");
            this.comboBoxControlMethod.DataSource = null;
            this.comboBoxControlMethod.DefaultValue = "";
            this.comboBoxControlMethod.ErrorProviderBuddy = null;
            this.comboBoxControlMethod.Force = false;
            this.comboBoxControlMethod.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.SameAsPreviousSibling;
            this.comboBoxControlMethod.Name = "comboBoxControlMethod";
            this.comboBoxControlMethod.NameOrAlias = Ixritra.GX.Controls.ListItemEnum.Alias;
            // 
            // fileEditControlTable
            // 
            resources.ApplyResources(this.fileEditControlTable, "fileEditControlTable");
            this.fileEditControlTable.ErrorProviderBuddy = null;
            this.fileEditControlTable.Filters = new Ixritra.GX.Controls.Helpers.FileFilters[] {
        Ixritra.GX.Controls.Helpers.FileFilters.gpj,
        Ixritra.GX.Controls.Helpers.FileFilters.tbl,
        Ixritra.GX.Controls.Helpers.FileFilters.itr};
            this.fileEditControlTable.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.SameAsPreviousSibling;
            this.fileEditControlTable.Name = "fileEditControlTable";
            // 
            // m_panelButtons
            // 
            resources.ApplyResources(this.m_panelButtons, "m_panelButtons");
            this.m_panelButtons.Controls.Add(this.m_btnOK);
            this.m_panelButtons.Controls.Add(this.m_btnCancel);
            this.m_panelButtons.Name = "m_panelButtons";
            // 
            // m_btnOK
            // 
            resources.ApplyResources(this.m_btnOK, "m_btnOK");
            this.m_btnOK.BackColor = System.Drawing.SystemColors.Control;
            this.m_btnOK.BuddyControl = null;
            this.m_btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.m_btnOK.MaximumSize = new System.Drawing.Size(1000, 23);
            this.m_btnOK.MinimumSize = new System.Drawing.Size(20, 23);
            this.m_btnOK.Name = "m_btnOK";
            this.m_btnOK.RealMaximumSize = new System.Drawing.Size(1000, 23);
            this.m_btnOK.RealMinimumSize = new System.Drawing.Size(20, 23);
            this.m_btnOK.UseVisualStyleBackColor = true;
            this.m_btnOK.Click += new System.EventHandler(this.m_btnOK_Click);
            // 
            // m_btnCancel
            // 
            resources.ApplyResources(this.m_btnCancel, "m_btnCancel");
            this.m_btnCancel.BackColor = System.Drawing.SystemColors.Control;
            this.m_btnCancel.BuddyControl = null;
            this.m_btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_btnCancel.MaximumSize = new System.Drawing.Size(1000, 23);
            this.m_btnCancel.MinimumSize = new System.Drawing.Size(20, 23);
            this.m_btnCancel.Name = "m_btnCancel";
            this.m_btnCancel.RealMaximumSize = new System.Drawing.Size(1000, 23);
            this.m_btnCancel.RealMinimumSize = new System.Drawing.Size(20, 23);
            this.m_btnCancel.UseVisualStyleBackColor = true;
            // 
            // labelControlGrid
            // 
            this.labelControlGrid.BuddyControl = this.fileEditControlGrid;
            resources.ApplyResources(this.labelControlGrid, "labelControlGrid");
            this.labelControlGrid.Name = "labelControlGrid";
            // 
            // labelControlMethod
            // 
            this.labelControlMethod.BuddyControl = this.comboBoxControlMethod;
            resources.ApplyResources(this.labelControlMethod, "labelControlMethod");
            this.labelControlMethod.Name = "labelControlMethod";
            // 
            // labelControlTable
            // 
            this.labelControlTable.BuddyControl = this.fileEditControlTable;
            resources.ApplyResources(this.labelControlTable, "labelControlTable");
            this.labelControlTable.Name = "labelControlTable";
            // 
            // ini
            // 
            this.ini.ContainerControl = this;
            this.ini.GroupName = "SECTIONPLOT3D";
            this.ini.GSColorParameters = new Ixritra.GX.Controls.GSColorParameter[0];
            this.ini.IntParameters = new Ixritra.GX.Controls.IntParameter[0];
            realParameter1.BuddyControl = null;
            realParameter1.DefaultValue = -1E+32;
            realParameter1.HelpDescription = "(none)";
            realParameter1.Name = "CONTOUR";
            this.ini.RealParameters = new Ixritra.GX.Controls.RealParameter[] {
        realParameter1};
            stringParameter1.BuddyControl = this.fileEditControlGrid;
            stringParameter1.DefaultValue = "";
            stringParameter1.HelpDescription = "(none)";
            stringParameter1.Name = "GRID";
            stringParameter2.BuddyControl = this.comboBoxControlMethod;
            stringParameter2.DefaultValue = "3";
            stringParameter2.HelpDescription = "(none)";
            stringParameter2.Name = "METHOD";
            stringParameter3.BuddyControl = this.fileEditControlTable;
            stringParameter3.DefaultValue = "";
            stringParameter3.HelpDescription = "(none)";
            stringParameter3.Name = "TABLE";
            this.ini.StringParameters = new Ixritra.GX.Controls.StringParameter[] {
        stringParameter1,
        stringParameter2,
        stringParameter3};
            // 
            // labelControlContourInterval
            // 
            this.labelControlContourInterval.BuddyControl = this.editRealControlContourInterval;
            resources.ApplyResources(this.labelControlContourInterval, "labelControlContourInterval");
            this.labelControlContourInterval.Name = "labelControlContourInterval";
            // 
            // editRealControlContourInterval
            // 
            resources.ApplyResources(this.editRealControlContourInterval, "editRealControlContourInterval");
            this.editRealControlContourInterval.ButtonImage = null;
            this.editRealControlContourInterval.DefaultValue = -1E+32;
            this.editRealControlContourInterval.ErrorProviderBuddy = null;
            this.editRealControlContourInterval.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.SameAsPreviousSibling;
            this.editRealControlContourInterval.MaximumLength = 32767;
            this.editRealControlContourInterval.MaximumValue = -1E+32;
            this.editRealControlContourInterval.MinimumValue = 0D;
            this.editRealControlContourInterval.MinimumValueInclusive = false;
            this.editRealControlContourInterval.Name = "editRealControlContourInterval";
            this.editRealControlContourInterval.Required = false;
            // 
            // PlotCrookedSectionGrid3D
            // 
            this.AcceptButton = this.m_btnOK;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.m_btnCancel;
            this.Controls.Add(this.labelControlContourInterval);
            this.Controls.Add(this.labelControlTable);
            this.Controls.Add(this.labelControlMethod);
            this.Controls.Add(this.labelControlGrid);
            this.Controls.Add(this.editRealControlContourInterval);
            this.Controls.Add(this.fileEditControlTable);
            this.Controls.Add(this.comboBoxControlMethod);
            this.Controls.Add(this.fileEditControlGrid);
            this.Controls.Add(this.m_panelButtons);
            this.HelpTopicID = "selrivan.Ixritra_GX_GridUtils_PlotCrookedSectionGrid3D";
            this.Name = "PlotCrookedSectionGrid3D";
            this.m_panelButtons.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

    }
}
