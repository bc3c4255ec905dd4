/*
 * Turns a UBC 2D inversion mesh plus a conductivity model, a chargeability model or both into
 * masked grid files, optionally adding a reciprocal grid made from the conductivity model. The
 * dialog's values are tied to the IP_IMPORTUBC2D ini group. Picking an existing mesh file fills
 * the trim and cell-size boxes by running the same mesh analysis the import uses. Run shows the
 * dialog, or when not interactive refreshes the controls from saved settings, then Execute reads
 * the mesh, builds a clip polygon from the mesh extent and topography, converts each model with
 * ConvertToGrid, orients the grids, and displays them or adds them to the project. IDUMMY and
 * RDUMMY act throughout as "not set" markers meaning "derive this from the mesh".
 */
using System;
using System.Windows.Forms;
using System.IO;
using Ixritra.GX.Controls;
using Ixritra.GX.Controls.Helpers;
using GeoEngine.Core.GXNet;
using Ixritra.Desktop.GXNet;

namespace Ixritra.GX.IP
{
    [Translation("ip", "GX")]
    public partial class ImportUBC2D : BaseForm
    {
        /// <summary>
        /// Sentinel values: an int or double holding one of these is treated as unset, and
        /// ImportMeshFile replaces it with a value derived from the mesh. The edit controls and ini
        /// parameters default to the same values, so a value left at its default reaches the import
        /// as a sentinel.
        /// </summary>
        private const int IDUMMY = -2147483647;
        private const double RDUMMY = -1e+32;
        /// <summary>
        /// Numeric codes passed unchanged as arguments to the CVV, CIMG, CST, CSTR and CIMU calls
        /// below.
        /// </summary>
        private const int GS_DOUBLE = 5;
        private const int GS_TYPE_DEFAULT = -32767;
        private const int IMG_FILE_READONLY = 0;
        private const int IMG_FILE_READORWRITE = 2;
        private const int ST_MODE = 8;
        private const int STR_FILE_EXT_FORCE = 1;
        private const int IMU_MASK_INSIDE = 1;

        /// <summary>
        /// Initializes a new instance of the ImportUBC2D class. 
        /// </summary>
        public ImportUBC2D()
        {
             InitializeComponent();
        }


        /// <summary>
        /// Constructor that uses an existing GX handle.
        /// </summary>
        /// <param name="pGeo">Valid GX handle (pointer to a GSYSDataContainer object gfor example) to initialize the form with.</param>
        /// <remarks>
        /// This constructor is used to support external interface controls and for running in
        /// scripting shells.
        /// </remarks>
        public ImportUBC2D(IntPtr pGeo)
            : base(pGeo)
        {
            InitializeComponent();
        }

        /// <summary>
        /// Dispose the components that were created in the construction phase.
        /// </summary>
        /// <param name="disposing">Flag ftom the base calss, when true it is safe to access and deallocate managed objects.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        #region Callbacks
        /// <summary>
        /// Initialize the form before it becomes visible.
        /// </summary>
        protected override void InitializeForm()
        {
            // Everything up to EndGrowFormDuringTranslation runs inside the grow bracket opened
            // here, including the mesh recalculation below.
            StartGrowFormDuringTranslation();
            TranslateControls();
            base.InitializeForm();

            // When the mesh path points to an existing file, the trims and cell sizes are
            // recomputed from it and written over whatever the controls held at start-up.
            string strMSH = m_fileEditControlMesh.strFilePath();
            if (strMSH.Length > 0 && CSYS.iFileExist(strMSH) == 1)
            {
                UpdateMeshItems(strMSH);
            }

            EndGrowFormDuringTranslation();
        }

        /// <summary>
        /// Validate the control.s on the form.
        /// </summary>
        /// <param name="strINIError">Parameter is only valid if false is returned. Contains ini and problem controls.</param>
        /// <param name="bUseErrorProvider">False to disable the error provider, true to set errors in the error provider (also resets the error provider when false).</param>
        /// <returns>True to accept the control, false otherwise.</returns>
        public override Boolean bValidateDialog(ref String strINIError, Boolean bUseErrorProvider)
        {
            Boolean bResult = true;

            // The model-file checks run only when the base validation passes, so a failing dialog
            // reports either the base errors or these errors, not a mix.
            if (!base.bValidateDialog(ref strINIError, bUseErrorProvider))
            {
                bResult = false;
            }

            if (bResult)
            {
                // Validate the model file names
                string strCON = m_fileEditControlCON.strFilePath();
                string strCHG = m_fileEditControlCHG.strFilePath();
                // Path.GetFileName yields an empty string for an empty path or one ending in a
                // directory separator, so a bare folder counts as no model file.
                bool bCON = !String.IsNullOrEmpty(Path.GetFileName(strCON));
                bool bCHG = !String.IsNullOrEmpty(Path.GetFileName(strCHG));
                bool bRES = m_checkBoxControlRES.Checked;

                // At least one model file is required. Both checks below can fail together; each
                // error is set on its own control and appended to strINIError.
                if (!bCON && !bCHG)
                {
                    bResult = false;
                    String strError = _("Either the conductivity model or the chargeability model file must be defined.");

                    if (bUseErrorProvider)
                    {
                        this.ControlErrorProvider.SetError(m_fileEditControlCON, strError);
                    }

                    strINIError += this.m_fileEditControlCON.FormatINIErrorString(strError);
                }

                // The resistivity grid is built from the conductivity file with reciprocal values,
                // so ticking RES with only a chargeability file is rejected.
                if (bRES && !bCON)
                {
                    bResult = false;
                    String strError = _("The conductivity model must be defined in order to create a resistivity grid.");

                    if (bUseErrorProvider)
                    {
                        this.ControlErrorProvider.SetError(m_checkBoxControlRES, strError);
                    }

                    strINIError += this.m_checkBoxControlRES.FormatINIErrorString(strError);
                }


            }

            return bResult;
        }

        /// <summary>
        /// Display the form and execute the user's request.
        /// </summary>
        [CGXAttribute("")]
        public void Run()
        {
            System.Windows.Forms.DialogResult dr = System.Windows.Forms.DialogResult.OK;

            try
            {
                //Before we display the dialog, we initialize the form.
                InitializeForm();

                // Non-interactive runs skip the dialog and load the controls from the ini settings
                // instead, leaving dr at OK so Execute still runs.
                if (CSYS.iInteractive() != 0)
                {
                    dr = this.ShowDialog();
                }
                else
                {
                    ini.RefreshControls();
                }
            }
            catch (ApplicationException ex)
            {
                // An ApplicationException with an empty message is treated as a quiet cancel; any
                // other exception aborts with its message.
                if (ex.Message.Length > 0)
                {
                    CSYS.Abort(ex.Message);
                }
                else
                {
                    dr = System.Windows.Forms.DialogResult.Cancel;
                }
            }
            catch (Exception ex)
            {
                CSYS.Abort(CreateGXFailureMessage(ex.Message));
            }

            if (dr == System.Windows.Forms.DialogResult.OK)
            {
                try
                {
                    // Execute runs outside the dialog's try block, so its failures are reported
                    // through CSYS.Abort here; an exception with an empty message is dropped
                    // without a report.
                    Execute();
                }
                catch (Exception ex)
                {
                    if (ex.Message.Length > 0)
                    {
                        CSYS.Abort(ex.Message);
                    }
                }
            }
        }
        #endregion

        #region Utility Methods

        private void Execute()
        {
            string strError = string.Empty;
            // Validation is repeated without the error provider because a non-interactive run
            // never passes through the OK button handler.
            if (!this.bValidateDialog(ref strError, false))
            {
                CSYS.Abort(strError);
            }

            string strCON = m_fileEditControlCON.strFilePath();
            bool bRES = m_checkBoxControlRES.Checked;
            string strCHG = m_fileEditControlCHG.strFilePath();
            string strMSH = m_fileEditControlMesh.strFilePath();
            string strTOPO = m_fileEditControlTopo.strFilePath();
            string strPrefix = m_editStringControlPrefix.strGetValue();

            int iTrimXL = m_editIntControlTrimLeft.iGetValue();
            int iTrimXR = m_editIntControlTrimRight.iGetValue();
            int iTrimZ = m_editIntControlTrimZ.iGetValue();

            // Cell sizes and trims may still hold the sentinels here; ImportMeshFile replaces any
            // that do.
            double dCellX = m_editRealControlCellSizeX.dGetValue();
            double dCellZ = m_editRealControlCellSizeZ.dGetValue();
            double dXo = 0.0;
            double dYo = 0.0;

            bool bCON = !String.IsNullOrEmpty(Path.GetFileName(strCON));
            bool bCHG = !String.IsNullOrEmpty(Path.GetFileName(strCHG));

            // vvXtrim and vvZtrim receive the full, untrimmed per-cell widths from the mesh;
            // ConvertToGrid copies them before trimming, so every model starts from the same
            // widths.
            CVV vvXtrim = CVV.CreateExt(GS_DOUBLE, 0);
            CVV vvZtrim = CVV.CreateExt(GS_DOUBLE, 0);

            CSYS.Progress(1);
            CSYS.ProgName(_("Importing Mesh file"), 2);
            ImportMeshFile(strMSH, ref dXo, ref dYo, vvXtrim, vvZtrim, ref dCellX, ref dCellZ, ref iTrimXL, ref iTrimXR, ref iTrimZ);

            CVV vvXt = CVV.CreateExt(GS_DOUBLE, 0);
            CVV vvZt = CVV.CreateExt(GS_DOUBLE, 0);
            double dElev0 = 0.0;
            // Topography is read into vvXt and vvZt with its reference elevation dElev0, which
            // feeds the clip polygon and shifts the grid origin.
            CIP.ImportUBC2DTopo(strTOPO, ref dElev0, vvXt, vvZt);
            CPLY hPLY = CPLY.Create();
            // The polygon is built before dYo is shifted by dElev0, and MakeClipPolygon subtracts
            // dYo from dElev0 itself, so swapping these two lines would move the polygon bottom.
            MakeClipPolygon(dXo, dYo, vvXtrim, vvZtrim, dElev0, vvXt, vvZt, hPLY);
            dYo += dElev0;

            try
            {
                string strConGrid = string.Empty;
                string strResGrid = string.Empty;
                string strChgGrid = string.Empty;

                if (bCON)
                {
                    CSYS.ProgName(_("Importing CON file"), 2);
                    // Output names join the prefix, the model's base name and a type suffix, e.g.
                    // prefix "L1_" with model "inv.con" gives "L1_invCON.grd(GRD)"; the RES grid
                    // is named from the conductivity file too.
                    strConGrid = string.Format("{0}CON.grd(GRD)", strPrefix + Path.GetFileNameWithoutExtension(strCON));
                    ConvertToGrid(strCON, strMSH, strConGrid, false, false, dCellX, dCellZ, iTrimXL, iTrimXR, iTrimZ, dXo, dYo, vvXtrim, vvZtrim, hPLY);

                    if (bRES)
                    {
                        CSYS.ProgName(_("Importing RES file"), 2);
                        strResGrid = string.Format("{0}RES.grd(GRD)", strPrefix + Path.GetFileNameWithoutExtension(strCON));
                        // Same conductivity file as above, but bReciprocal is true so the
                        // conversion is asked for reciprocal values.
                        ConvertToGrid(strCON, strMSH, strResGrid, false, true, dCellX, dCellZ, iTrimXL, iTrimXR, iTrimZ, dXo, dYo, vvXtrim, vvZtrim, hPLY);
                    }
                }

                if (bCHG)
                {
                    CSYS.ProgName(_("Importing CHG file"), 2);
                    strChgGrid = string.Format("{0}CHG.grd(GRD)", strPrefix + Path.GetFileNameWithoutExtension(strCHG));
                    ConvertToGrid(strCHG, strMSH, strChgGrid, true, false, dCellX, dCellZ, iTrimXL, iTrimXR, iTrimZ, dXo, dYo, vvXtrim, vvZtrim, hPLY);
                }

                // Only one grid goes through imgorient3d: the conductivity grid when present,
                // otherwise the chargeability grid; validation has already required one of them.
                string strGrid = bCON ? strConGrid : strChgGrid;

                // Parameters reach imgorient3d.gx through the IMGORIENT3D settings group before it
                // runs; GETGRID, ORIENTATION and DIP are fixed here rather than taken from the
                // dialog.
                CSYS.SetInt("IMGORIENT3D", "GETGRID", 0);
                CSYS.SetString("IMGORIENT3D", "GRID", strGrid);
                CSYS.SetInt("IMGORIENT3D", "ORIENTATION", 1);
                CSYS.SetReal("IMGORIENT3D", "DIP", 90.0);
                // Only when the GX returns 0 is the oriented grid's projection read back and
                // copied onto each other grid that was created, skipping the grid already
                // oriented; otherwise nothing is copied.
                if (CSYS.iRunGX("imgorient3d.gx") == 0)
                {
                    CIPJ hIPJ = CIPJ.Create();
                    CIMG hIMG = CIMG.CreateFile(GS_TYPE_DEFAULT, strGrid, IMG_FILE_READONLY);
                    hIMG.GetIPJ(hIPJ);
                    hIMG.Dispose();

                    if (strConGrid.Length > 0 && !strConGrid.Equals(strGrid))
                    {
                        hIMG = CIMG.CreateFile(GS_TYPE_DEFAULT, strConGrid, IMG_FILE_READORWRITE);
                        hIMG.SetIPJ(hIPJ);
                        hIMG.Dispose();
                    }

                    if (strResGrid.Length > 0 && !strResGrid.Equals(strGrid))
                    {
                        hIMG = CIMG.CreateFile(GS_TYPE_DEFAULT, strResGrid, IMG_FILE_READORWRITE);
                        hIMG.SetIPJ(hIPJ);
                        hIMG.Dispose();
                    }

                    if (strChgGrid.Length > 0 && !strChgGrid.Equals(strGrid))
                    {
                        hIMG = CIMG.CreateFile(GS_TYPE_DEFAULT, strChgGrid, IMG_FILE_READORWRITE);
                        hIMG.SetIPJ(hIPJ);
                        hIMG.Dispose();
                    }

                    hIPJ.Dispose();
                }

                #region Color Enhance
                // strColourTable is reused for every grid type's lookup and write-back below.
                string strColourTable = string.Empty;
                bool bConDisplayed = false;
                bool bResDisplayed = false;
                bool bChgDisplayed = false;
                CEMAP applicationMap = null;

                if (CEMAP.iHaveCurrent() == 1)
                {
                    applicationMap = CEMAP.Current();
                }


                // Display happens only in interactive sessions; a current 3D map uses gridimg3d.gx
                // with its TABLE setting, any other case uses gridimg1.gx with its COLOR setting.
                if (CSYS.iInteractive() == 1)
                {
                    //This is 3d map .... use gridimg3d.gx
                    if ((applicationMap != null) && (applicationMap.iIs3DView() == 1))
                    {
                        if (strConGrid.Length > 0)
                        {
                            CSYS.SetString("GRIDIMG3D", "GRID", strConGrid);
                            // The table last chosen for conductivity grids is read from the
                            // IMPORTUBC2D group and offered as the GX default; after a successful
                            // run the table the GX ended with is saved back, so each grid type
                            // keeps its own table.
                            CSYS.GtString("IMPORTUBC2D", "CON_COLOUR_TABLE", ref strColourTable);
                            if (strColourTable.Length > 0)
                            {
                                CSYS.SetString("GRIDIMG3D", "TABLE", strColourTable);
                            }
                            // A zero return marks the grid as displayed, which keeps it out of the
                            // project additions below.
                            if (CSYS.iRunGX("gridimg3d.gx") == 0)
                            {
                                bConDisplayed = true;
                                CSYS.GtString("GRIDIMG3D", "TABLE", ref strColourTable);
                                if (strColourTable.Length > 0)
                                {
                                    CSYS.SetString("IMPORTUBC2D", "CON_COLOUR_TABLE", strColourTable);
                                }
                            }
                        }

                        if (strResGrid.Length > 0)
                        {
                            CSYS.SetString("GRIDIMG3D", "GRID", strResGrid);
                            CSYS.GtString("IMPORTUBC2D", "RES_COLOUR_TABLE", ref strColourTable);
                            if (strColourTable.Length > 0)
                            {
                                CSYS.SetString("GRIDIMG3D", "TABLE", strColourTable);
                            }
                            if (CSYS.iRunGX("gridimg3d.gx") == 0)
                            {
                                bResDisplayed = true;
                                CSYS.GtString("GRIDIMG3D", "TABLE", ref strColourTable);
                                if (strColourTable.Length > 0)
                                {
                                    CSYS.SetString("IMPORTUBC2D", "RES_COLOUR_TABLE", strColourTable);
                                }
                            }
                        }

                        if (strChgGrid.Length > 0)
                        {
                            CSYS.SetString("GRIDIMG3D", "GRID", strChgGrid);
                            CSYS.GtString("IMPORTUBC2D", "CHG_COLOUR_TABLE", ref strColourTable);
                            if (strColourTable.Length > 0)
                            {
                                CSYS.SetString("GRIDIMG3D", "TABLE", strColourTable);
                            }
                            if (CSYS.iRunGX("gridimg3d.gx") == 0)
                            {
                                bChgDisplayed = true;
                                CSYS.GtString("GRIDIMG3D", "TABLE", ref strColourTable);
                                if (strColourTable.Length > 0)
                                {
                                    CSYS.SetString("IMPORTUBC2D", "CHG_COLOUR_TABLE", strColourTable);
                                }
                            }
                        }
                    }
                    else
                    {
                        if (strConGrid.Length > 0)
                        {
                            CSYS.SetString("GRIDIMG1", "GRID", strConGrid);
                            // Same per-type read, run and save cycle as the 3D branch, using
                            // GRIDIMG1's COLOR setting in place of TABLE.
                            CSYS.GtString("IMPORTUBC2D", "CON_COLOUR_TABLE", ref strColourTable);
                            if (strColourTable.Length > 0)
                            {
                                CSYS.SetString("GRIDIMG1", "COLOR", strColourTable);
                            }
                            if (CSYS.iRunGX("gridimg1.gx") == 0)
                            {
                                bConDisplayed = true;
                                CSYS.GtString("GRIDIMG1", "COLOR", ref strColourTable);
                                if (strColourTable.Length > 0)
                                {
                                    CSYS.SetString("IMPORTUBC2D", "CON_COLOUR_TABLE", strColourTable);
                                }
                            }
                        }

                        if (strResGrid.Length > 0)
                        {
                            CSYS.SetString("GRIDIMG1", "GRID", strResGrid);
                            CSYS.GtString("IMPORTUBC2D", "RES_COLOUR_TABLE", ref strColourTable);
                            if (strColourTable.Length > 0)
                            {
                                CSYS.SetString("GRIDIMG1", "COLOR", strColourTable);
                            }
                            if (CSYS.iRunGX("gridimg1.gx") == 0)
                            {
                                bResDisplayed = true;
                                CSYS.GtString("GRIDIMG1", "COLOR", ref strColourTable);
                                if (strColourTable.Length > 0)
                                {
                                    CSYS.SetString("IMPORTUBC2D", "RES_COLOUR_TABLE", strColourTable);
                                }
                            }
                        }

                        if (strChgGrid.Length > 0)
                        {
                            CSYS.SetString("GRIDIMG1", "GRID", strChgGrid);
                            CSYS.GtString("IMPORTUBC2D", "CHG_COLOUR_TABLE", ref strColourTable);
                            if (strColourTable.Length > 0)
                            {
                                CSYS.SetString("GRIDIMG1", "COLOR", strColourTable);
                            }
                            if (CSYS.iRunGX("gridimg1.gx") == 0)
                            {
                                bChgDisplayed = true;
                                CSYS.GtString("GRIDIMG1", "COLOR", ref strColourTable);
                                if (strColourTable.Length > 0)
                                {
                                    CSYS.SetString("IMPORTUBC2D", "CHG_COLOUR_TABLE", strColourTable);
                                }
                            }
                        }
                    }
                }
                #endregion


                #region Final Processing
                //Add any grids not displayed to the project
                if (CSYS.iInteractive() == 1)
                {
                    // Grids not shown in a map are still registered with the project; nothing is
                    // added in non-interactive runs.
                    if (strConGrid.Length > 0 && bConDisplayed == false)
                    {
                        CPROJ.iAddDocument(strConGrid, "Grid", 0);
                    }

                    if (strResGrid.Length > 0 && bResDisplayed == false)
                    {
                        CPROJ.iAddDocument(strResGrid, "Grid", 0);
                    }

                    if (strChgGrid.Length > 0 && bChgDisplayed == false)
                    {
                        CPROJ.iAddDocument(strChgGrid, "Grid", 0);
                    }
                }
                #endregion

            }
            finally
            {
                // Destroy the VVs
                if (vvXtrim != null)
                {
                    // The finally block releases these VVs when a step in the try block throws as
                    // well as on success.
                    vvXtrim.Dispose();
                }
                if (vvZtrim != null)
                {
                    vvZtrim.Dispose();
                }
                if (vvXt != null)
                {
                    vvXt.Dispose();
                }
                if (vvZt != null)
                {
                    vvZt.Dispose();
                }
            }
        }

        /// <summary>
        /// Reads the mesh origin and per-cell X and Z widths, then fills any sentinel cell size or
        /// trim: the X cell size is the most frequent X width and trims count the padding cells
        /// outside the core. Values the caller supplied are kept, but the X trim sum is checked
        /// either way.
        /// </summary>
        private void ImportMeshFile(string strMSH, ref double dXo, ref double dYo,
            CVV hVVx, CVV hVVz, ref double dCellX, ref double dCellZ, ref int iTrimXL, ref int iTrimXR, ref int iTrimZ)
        {
            CIP.ImportUBC2DMSH(strMSH, ref dXo, ref dYo, hVVx, hVVz);

            // Calculate cell sizes
            CST hST = CST.CreateExact();

            hST.DataVV(hVVx);
            // dCell, the statistic requested with ST_MODE, is the reference width for both X
            // trims, even when the caller supplied dCellX.
            double dCell = hST.rGetInfo(ST_MODE);
            if (dCellX == RDUMMY)
            {
                dCellX = dCell;
            }
            int iLength = hVVx.iLength();

            // Calculate left trim value
            if (iTrimXL == IDUMMY)
            {
                iTrimXL = 0;
                for (int i = 0; i < iLength; i++)
                {
                    double rX = hVVx.rGetReal(i);

                    // Exact equality: a width that differs from dCell only by rounding counts as
                    // padding.
                    if (rX == dCell)
                        break;

                    iTrimXL++;
                }
            }

            // Calculate right trim value
            if (iTrimXR == IDUMMY)
            {
                iTrimXR = 0;
                for (int i = iLength - 1; i >= 0; i--)
                {
                    double rX = hVVx.rGetReal(i);

                    if (rX == dCell)
                        break;

                    iTrimXR++;
                }
            }

            // Left and right added up must not be greater or equal to the number of cells
            if (iTrimXL + iTrimXR >= iLength)
            {
                // Example: 7 cells with trims 4 and 3 sum to 7 and abort, since no core cell would
                // remain.
                CSYS.Abort(_("Invalid right/left trim values - cannot sum to greater than or equal to the number of cells in X"));
            }

            if (dCellZ == RDUMMY)
            {
                // An unset Z cell size takes the first (top) Z width.
                dCellZ = hVVz.rGetReal(0);
            }

            // Calculate trim from top
            if (iTrimZ == IDUMMY)
            {
                // The trim covers every cell from the first width that differs from the top width
                // to the end. Example: widths 5,5,5,10,20 first differ at index 3, giving iTrimZ 5
                // - 3 = 2.
                iLength = hVVz.iLength();
                double dCellTop = hVVz.rGetReal(0);

                for (int i = 1; i < iLength; i++)
                {
                    double dThisCell = hVVz.rGetReal(i);

                    if (dThisCell != dCellTop)
                    {
                        iTrimZ = iLength - i;
                        break;
                    }
                }

                // No differing width leaves the sentinel in place, so uniform Z widths mean no
                // trim.
                if (iTrimZ == IDUMMY)
                {
                    iTrimZ = 0;
                }
            }
        }

        /// <summary>
        /// Builds one polygon in the X-elevation plane: the topography profile, then down the right
        /// side, across the bottom of the mesh and back up the left side. The X limits take
        /// whichever of mesh or topography reaches further.
        /// </summary>
        private static void MakeClipPolygon(double dXo, double dZo, CVV hVVx, CVV hVVz,
            double dElev0, CVV hVVxt, CVV hVVzt, CPLY hPLY)
        {
            // Get the polygon start and end points.
            int iXLen = hVVx.iLength();
            int iZLen = hVVz.iLength();
            int iTLen = hVVxt.iLength();

            // Minimum of X0 and topo x0
            double dX0 = dXo - hVVx.rGetReal(0);
            // The left edge is the mesh origin minus the first cell width, lowered to the first
            // topography X when that is smaller. Example: dXo 100 and first width 50 give 50; a
            // topography start of 80 leaves it at 50.
            double dXs0 = hVVxt.rGetReal(0);
            if (dXs0 < dX0)
            {
                dX0 = dXs0;
            }

            // Maximum of Xn and topo xn
            double dXe = dXo;
            // The right edge is the origin plus the sum of all X widths, e.g. 100 + 50 + 10 + 10 =
            // 170, raised to the last topography X when that is larger.
            for (int i = 0; i < iXLen; i++)
            {
                dXe += hVVx.rGetReal(i);
            }
            double dXse = hVVxt.rGetReal(iTLen - 1);
            if (dXse > dXe)
            {
                dXe = dXse;
            }

            // The bottom is dElev0 minus dZo minus every Z width; with dElev0 300, dZo 0 and
            // widths 10,10,20 it is 260. The full, untrimmed widths are used, so the polygon spans
            // the whole mesh depth.
            double dZe = dElev0 - dZo;
            for (int i = 0; i < iZLen; i++)
            {
                dZe -= hVVz.rGetReal(i);
            }
            // The right and left sides rise to the last and first topography elevations
            // respectively.
            double dZse = hVVzt.rGetReal(iTLen - 1);
            double dZs0 = hVVzt.rGetReal(0);

            // Create new vv's with the added corners
            CVV hXPoly = CVV.CreateExt(GS_DOUBLE, iTLen + 4);
            // Four extra slots hold the corners in order: right top, right bottom, left bottom,
            // left top.
            CVV hZPoly = CVV.CreateExt(GS_DOUBLE, iTLen + 4);

            hXPoly.Copy2(0, hVVxt, 0, iTLen);
            hZPoly.Copy2(0, hVVzt, 0, iTLen);

            hXPoly.SetReal(iTLen, dXe);
            hZPoly.SetReal(iTLen, dZse);
            hXPoly.SetReal(iTLen + 1, dXe);
            hZPoly.SetReal(iTLen + 1, dZe);
            hXPoly.SetReal(iTLen + 2, dX0);
            hZPoly.SetReal(iTLen + 2, dZe);
            hXPoly.SetReal(iTLen + 3, dX0);
            hZPoly.SetReal(iTLen + 3, dZs0);

            hPLY.AddPolygon(hXPoly, hZPoly);
        }

        /// <summary>
        /// Converts one model file into a masked grid: reads the model, checks its size against the
        /// mesh, trims padding cells, writes a temporary grid and masks it with the clip polygon
        /// into strGrid. bCHG selects the chargeability reader and bReciprocal asks for reciprocal
        /// values.
        /// </summary>
        private void ConvertToGrid(string strFile, string strMSH, string strGrid, bool bCHG, bool bReciprocal,
            double dCellX, double dCellZ, int iTrimXL, int iTrimXR, int iTrimZ, double dXo, double dYo, CVV hVVx, CVV hVVz, CPLY hPLY)
        {
            //Import the 2d model
            int iCHG = bCHG == true ? 1 : 0;
            CPG hPG = CIP.ImportUBC2DMOD(strFile, iCHG);
            // Columns must match the X widths and rows the Z widths; a mismatch aborts before any
            // grid is written.
            if (hPG.iNCols() != hVVx.iLength() || hPG.iNRows() != hVVz.iLength())
            {
                string strError = string.Format(_("the model file {0} has dimensions {1} by {2}, but the Mesh file {3} has dimensions {4} by {5}."),
                    Path.GetFileName(strFile), hPG.iNRows(), hPG.iNCols(), Path.GetFileName(strMSH), hVVz.iLength(), hVVx.iLength());

                CSYS.Abort(strError);
            }

            // Reduce the VVs
            CVV hVVxReduced = CVV.CreateExt(GS_DOUBLE, 0);
            CVV hVVzReduced = CVV.CreateExt(GS_DOUBLE, 0);

            // Working copies keep the caller's full widths intact while TrimUBC2DModel reduces
            // these; dXo is a by-value parameter, so the origin shift from trimming stays inside
            // this call and each model starts from the same origin.
            hVVxReduced.Copy(hVVx);
            hVVzReduced.Copy(hVVz);

            // With all trims zero the model and full widths are used as read.
            if (iTrimXL > 0 || iTrimXR > 0 || iTrimZ > 0)
            {
                CPG hPGTrimmed = CIP.TrimUBC2DModel(hPG, iTrimXL, iTrimXR, iTrimZ, hVVxReduced, hVVzReduced, ref dXo);
                hPG.Dispose();
                // The trimmed result is copied into a fresh PG so hPG is the single object
                // released after conversion.
                hPG = CPG.Create(hPGTrimmed.iNRows(), hPGTrimmed.iNCols(), GS_DOUBLE);
                hPG.Copy(hPGTrimmed);
                hPGTrimmed.Dispose();
            }

            //Create temporary grid filename
            string strTempGrid = string.Empty;
            // The temporary name is strGrid with its extension forced to tmp.
            CSTR.IFileExt(strGrid, TranslateForm._n("tmp"), ref strTempGrid, STR_FILE_EXT_FORCE);
            int iReciprocal = bReciprocal == true ? 1 : 0;
            // The origin passed here is the trimmed dXo and the elevation-shifted dYo; masking
            // then writes the final strGrid from the temporary grid, which is deleted afterwards.
            CIP.ConvertUBCIP2DToGrid(strTempGrid, hPG, hVVxReduced, hVVzReduced, dXo, dYo, dCellX, dCellZ, iReciprocal);
            hPG.Dispose();

            //Mask the grid
            CIMU.GridMask(strTempGrid, strGrid, hPLY, IMU_MASK_INSIDE);

            //Delete temporary grid
            CSYS.iDeleteGridFile(strTempGrid);
        }

        /// <summary>
        /// Runs the same mesh analysis as the import, for display only; any exception is caught and
        /// reported as a message, leaving the ref values as far as they got.
        /// </summary>
        private void CalculateMeshItems(string strMSH, ref double dXo, ref double dZo,
            ref double dCellX, ref double dCellZ, ref int iTrimXL, ref int iTrimXR, ref int iTrimZ)
        {
            try
            {
                CVV vvX = CVV.CreateExt(GS_DOUBLE, 0);
                CVV vvZ = CVV.CreateExt(GS_DOUBLE, 0);

                CSYS.Progress(1);
                CSYS.ProgName(_("Scanning Mesh file"), 2);
                ImportMeshFile(strMSH, ref dXo, ref dZo, vvX, vvZ, ref dCellX, ref dCellZ, ref iTrimXL, ref iTrimXR, ref iTrimZ);
                CSYS.Progress(0);


            }
            catch
            {
                String strMessage = String.Format(_("Error calculating cell size and padding for mesh file {0}"), Path.GetFileName(strMSH));
                CSYS.DisplayMessage(_("Mesh File Properties"), strMessage);
            }
        }

        /// <summary>
        /// Every value starts at its sentinel so ImportMeshFile derives all five, which are then
        /// shown; the origins are computed but not used.
        /// </summary>
        private void UpdateMeshItems(string strMSH)
        {
            //Calculate from the mesh file
            double dXo = 0.0;
            double dZo = 0.0;
            int iTrimXL = IDUMMY;
            int iTrimXR = IDUMMY;
            int iTrimZ = IDUMMY;
            double dCellX = RDUMMY;
            double dCellZ = RDUMMY;
            CalculateMeshItems(strMSH, ref dXo, ref dZo, ref dCellX, ref dCellZ, ref iTrimXL, ref iTrimXR, ref iTrimZ);

            //Set the values on screen
            m_editIntControlTrimLeft.SetValue(iTrimXL);
            m_editIntControlTrimRight.SetValue(iTrimXR);
            m_editIntControlTrimZ.SetValue(iTrimZ);
            m_editRealControlCellSizeX.SetValue(dCellX);
            m_editRealControlCellSizeZ.SetValue(dCellZ);
        }

        #endregion

        #region Control Events
        private void m_btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                // Setting DialogResult to None keeps the dialog open after a failed check;
                // settings are written to the ini only once validation passes.
                if (!this.bValidateDialog())
                {
                    this.DialogResult = System.Windows.Forms.DialogResult.None;
                    return;
                }

                this.ini.SyncDiskToMatchCurrentControls();
            }
            catch (Exception ex)
            {
                if (ex.Message.Length > 0)
                {
                    MessageBox.Show(ex.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                // The GX error state is cleared after the message so the user can correct input
                // and retry.
                CSYS.iClearErrAP();
                this.DialogResult = System.Windows.Forms.DialogResult.None;
            }
        }

        private void m_buttonControlCalculate_Click(object sender, EventArgs e)
        {
            string strMSH = m_fileEditControlMesh.strFilePath();
            // Both guards report a message and leave the current values untouched.
            if (strMSH.Length == 0)
            {
                CSYS.DisplayMessage(_("Calculate from Mesh file"),
                    _("A Mesh file is required in order to calculate cell size and padding cell information."));
                return;
            }

            if (CSYS.iFileExist(strMSH) == 0)
            {
                CSYS.DisplayMessage(_("Calculate from Mesh file"),
                    _("The specified Mesh file was not found. It is required in order to calculate cell size and padding cell information."));
                return;
            }

            UpdateMeshItems(strMSH);
        }

        private void m_fileEditControlMesh_FileTextChanged(object sender, EventArgs e)
        {
            //If we valid mesh file then update the info from it
            string strMSH = m_fileEditControlMesh.strFilePath();
            // A usable mesh fills the values; a blank or missing one resets all five to the
            // sentinels so the import derives them later.
            if (strMSH.Length > 0 && CSYS.iFileExist(strMSH) == 1)
            {
                UpdateMeshItems(strMSH);
            }
            else
            {
                int iTrimXL = IDUMMY;
                int iTrimXR = IDUMMY;
                int iTrimZ = IDUMMY;
                double dCellX = RDUMMY;
                double dCellZ = RDUMMY;

                //Set the values on screen
                m_editIntControlTrimLeft.SetValue(iTrimXL);
                m_editIntControlTrimRight.SetValue(iTrimXR);
                m_editIntControlTrimZ.SetValue(iTrimZ);
                m_editRealControlCellSizeX.SetValue(dCellX);
                m_editRealControlCellSizeZ.SetValue(dCellZ);
            }

            //Set the data directory of the other file controls if possible
            if (strMSH.Length > 0)
            {
                // The mesh folder becomes the browse folder of each other file box that is still
                // empty; boxes that already have a path keep it.
                string strPath = Path.GetDirectoryName(strMSH);

                if (m_fileEditControlTopo.strFilePath().Length == 0)
                {
                    m_fileEditControlTopo.SetFileDirectory(strPath);
                }

                if (m_fileEditControlCON.strFilePath().Length == 0)
                {
                    m_fileEditControlCON.SetFileDirectory(strPath);
                }

                if (m_fileEditControlCHG.strFilePath().Length == 0)
                {
                    m_fileEditControlCHG.SetFileDirectory(strPath);
                }
            }
        }

        private void m_editStringControlPrefix_TextChanged(object sender, EventArgs e)
        {
            //Check for invalid filename characters and remove them

            string strOutput = m_editStringControlPrefix.strGetValue();
            String strNewValue = string.Empty;

            // Builds a copy without any character from Path.GetInvalidFileNameChars. Example:
            // "L1/A" becomes "L1A".
            foreach (char c in strOutput)
            {
                bool bInvalidFilenameChar = false;

                foreach (char ci in Path.GetInvalidFileNameChars())
                {
                    if (c == ci)
                    {
                        bInvalidFilenameChar = true;
                        break;
                    }
                }

                if (bInvalidFilenameChar == false)
                {
                    strNewValue += c;
                }
            }

            // The box is rewritten only when something was removed; if SetValue raises TextChanged
            // again, the second pass removes nothing, so the handler does not loop.
            if (strNewValue.Length < strOutput.Length)
            {
                String strMessage = _("A filename cannot contain any of the following characters: \\ / : ? * \" < > |");
                CSYS.DisplayMessage(_("Prefix for output filenames"), strMessage);
                m_editStringControlPrefix.SetValue(strNewValue);
            }
        }

        private void ImportUBC2D_Load(object sender, EventArgs e)
        {

        }
        #endregion

    }
}
