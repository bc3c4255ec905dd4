/*
 * Slices a voxel file into a series of grid files along the X, Y or Z axis, then colours the grids
 * and displays them or adds them to the project. Run initialises the form and shows it in an
 * interactive session; otherwise it loads the settings from the INI store. On OK, Run calls
 * Execute. Execute repeats bValidateDialog with isInExecuteMethod set, so the user prompts are
 * skipped. ExtractGridSlicesFromVoxel then writes the grids, fills files and iNValid, and records
 * the colour table in m_strColorTable. Execute reads that shared state to decide where the grids
 * go.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.IO;

using Ixritra.GX.Controls;
using Ixritra.GX.Controls.Helpers;
using Ixritra.GX.VoxUtils;
using GeoEngine.Core.GXNet;
using Ixritra.Desktop.GXNet;

namespace Ixritra.GX.VoxUtils
{
    [Translation("core", "GX/Voxel")]
    public partial class VoxelToGrids : BaseForm
    {
        /// <summary>
        /// Full paths of the extracted grids that exist on disk; filled by
        /// ExtractGridSlicesFromVoxel and passed to the display or project calls in Execute.
        /// </summary>
        private List<string> files = new List<string>();
        /// <summary>
        /// Count of grids added to files; Execute only imports into a view when it is above zero.
        /// </summary>
        private int iNValid = 0;
        /// <summary>
        /// Set by Execute before it validates, so bValidateDialog skips the overwrite and
        /// display-count message boxes in that pass.
        /// </summary>
        private bool isInExecuteMethod = false;
        /// <summary>
        /// Colour table path chosen or written during extraction; Execute passes it to the 3D and
        /// data view display calls.
        /// </summary>
        private string m_strColorTable = string.Empty;
        /// <summary>
        /// Values stored in the display combo: "C" for the current map, "D" for grid windows, "X"
        /// for no display. Execute and EnableDisableColourControls compare the selected value
        /// against these.
        /// </summary>
        private string CurrentMap = Ixritra.GX.Controls.Helpers.TranslateForm._n("C");
        private string SingleGrids = Ixritra.GX.Controls.Helpers.TranslateForm._n("D");
        private string DoNotDisplay = Ixritra.GX.Controls.Helpers.TranslateForm._n("X");

        public VoxelToGrids()
        {
            InitializeComponent();
        }

        public VoxelToGrids(IntPtr pGeo)
            : base(pGeo)
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the combo lists after translation and the base set-up. Each ini.RefreshControl
        /// call follows the AddItem calls for its combo, so the stored setting is applied to a list
        /// that already holds its items.
        /// </summary>
        protected override void InitializeForm()
        {
            StartGrowFormDuringTranslation(); // PROLOGUE

            // Translate controls
            TranslateControls();

            base.InitializeForm();

            isInExecuteMethod = false;

            // Build the combo box    
            m_cmbGridDirection.AddItem("X", "0");
            // The values "0", "1" and "2" are the cases that bValidateDialog and
            // ExtractGridSlicesFromVoxel switch on.
            m_cmbGridDirection.AddItem("Y", "1");
            m_cmbGridDirection.AddItem("Z", "2");
            ini.RefreshControl(m_cmbGridDirection);

            // Build the combo box    
            m_cmbMethod.AddItem(_("As last displayed"), Ixritra.GX.Controls.Helpers.TranslateForm._n("6"));
            // These values are the colour method codes that ExtractGridSlicesFromVoxel parses: "1"
            // Linear, "5" Log-linear, "2" Normal distribution. Any other code uses the equal-area
            // branch.
            m_cmbMethod.AddItem(_("Default"), Ixritra.GX.Controls.Helpers.TranslateForm._n("0"));
            m_cmbMethod.AddItem(_("Histogram equalization"), Ixritra.GX.Controls.Helpers.TranslateForm._n("3"));
            m_cmbMethod.AddItem(_("Normal distribution"), Ixritra.GX.Controls.Helpers.TranslateForm._n("2"));
            m_cmbMethod.AddItem(_("Linear"), Ixritra.GX.Controls.Helpers.TranslateForm._n("1"));
            m_cmbMethod.AddItem(_("Log-linear"), Ixritra.GX.Controls.Helpers.TranslateForm._n("5"));
            ini.RefreshControl(m_cmbMethod);

            // Build the combo boxes
            m_cmbEditInterp.AddItem(_("Linear"), Ixritra.GX.Controls.Helpers.TranslateForm._n("L"));
            m_cmbEditInterp.AddItem(_("Nearest"), Ixritra.GX.Controls.Helpers.TranslateForm._n("N"));
            ini.RefreshControl(m_cmbEditInterp);

            // The "Current map" option is only offered when a suitable map is current, so
            // Execute's import path cannot be chosen without one.
            if (HaveCurrent2Dor3DView())
            {
                m_cmbEditDisplayOption.AddItem(_("Current map"), CurrentMap);
            }

            m_cmbEditDisplayOption.AddItem(_("Display in grid windows"), SingleGrids);
            m_cmbEditDisplayOption.AddItem(_("Do not display"), DoNotDisplay);
            ini.RefreshControl(m_cmbEditDisplayOption);
            // Inside the 3D viewer the first item is preselected, which is "Current map" whenever
            // HaveCurrent2Dor3DView added it.
            if (GXUtilities.IsInside3DViewer())
            {
                m_cmbEditDisplayOption.SelectedIndex = 0;
            }
            // Sets the initial enabled state; afterwards the SelectedValueChanged handler keeps it
            // in step with the selection.
            EnableDisableColourControls();

            // When no output folder is stored under VOXEL_TO_GRIDS/OUTPUT_DIR, the directory from
            // CSYS.IGetDirectory(0, ...) is stored there and shown in the folder control, so the
            // dialog opens with a folder filled in.
            string sOutDir = string.Empty;
            CSYS.GtString(Ixritra.GX.Controls.Helpers.TranslateForm._n("VOXEL_TO_GRIDS"), Ixritra.GX.Controls.Helpers.TranslateForm._n("OUTPUT_DIR"), ref sOutDir);
            if (string.IsNullOrWhiteSpace(sOutDir))
            {
                CSYS.IGetDirectory(0, ref sOutDir);
                CSYS.SetString(Ixritra.GX.Controls.Helpers.TranslateForm._n("VOXEL_TO_GRIDS"), Ixritra.GX.Controls.Helpers.TranslateForm._n("OUTPUT_DIR"), sOutDir);
                ouputFolderEditControl.SetCurrentValue(sOutDir);
            }

            EndGrowFormDuringTranslation(); // EPILOGUE
        }


        /// <summary>
        /// Returns true when the current map is a 3D view in an interactive session, when the map
        /// contains a 3D view, or when its "*data" view can be made current. It returns false when
        /// there is no current map.
        /// </summary>
        private bool HaveCurrent2Dor3DView()
        {
            if (CEMAP.iHaveCurrent() != 0)
            {
                CEMAP map = CEMAP.Current();
                string viewName = string.Empty;
                if (CSYS.iInteractive() == 1 && map.iIs3DView() == 1)
                {
                    return true;
                }
                if (Utils.DoesMapContainA3DView(map, out viewName))
                {
                    return true;
                }
                //code to get past a bug in ixritra desktop with Current() returning a random 2d view
                if (map.iSetCurrentView("*data") == 0)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Runs the base INI checks first; the voxel-specific checks only run when those pass.
        /// Errors are collected in strINIError, and they are also set on the error provider when
        /// bUseErrorProvider is true.
        /// </summary>
        public override bool bValidateDialog(ref string strINIError, bool bUseErrorProvider)
        {
            bool bIsValid = true;
            if (!base.bValidateDialog(ref strINIError, bUseErrorProvider))
            {
                bIsValid = false;
            }

            // other validation checks here 

            if (bIsValid)
            {
                int iNGrids = editIntControlNGrids.iGetValue();
                int iStartIndex = editIntControlStartIndex.iGetValue();
                int iIndexInc = editIntControlIndexInc.iGetValue();
                string sOutputDir = ouputFolderEditControl.Value;
                // An empty output folder skips the existence check.
                if (!string.IsNullOrEmpty(sOutputDir))
                {
                    if (!Directory.Exists(sOutputDir))
                    {
                        this.ControlErrorProvider.SetError(this.ouputFolderEditControl, _("Output directory does not exist."));
                        bIsValid = false;
                    }
                }
                // Opens the voxel to read its cell counts per axis; the selected direction picks
                // which count bounds the grid index.
                using (CVOX voxp = CVOX.Create(m_FEditVoxel.strFilePath()))
                {
                    int stat = 0;
                    int initres, zres, yres, xres, lyrunit;
                    xres = yres = zres = initres = lyrunit = stat = 0;
                    voxp.GetInfo(ref initres, ref lyrunit, ref xres, ref yres, ref zres);
                    int iMaxIndex = 0;
                    // An unrecognised direction leaves iMaxIndex at 0, so any start index of 0 or
                    // more fails the next check.
                    switch (m_cmbGridDirection.strGetValue())
                    {
                        case "0": // "X" Zallavo geosection
                            iMaxIndex = xres;
                            break;
                        case "1": // "Y" Zallavo geosection
                            iMaxIndex = yres;
                            break;
                        case "2": // "Z" Zallavo geosection
                            iMaxIndex = zres;
                            break;
                    }
                    // Start index must be below the axis count. For example, with 10 cells along
                    // the axis, start 10 is rejected.
                    if (iStartIndex >= iMaxIndex)
                    {
                        bIsValid = false;
                        string sErrorMessage = string.Format(_("The starting index is greater than max index {0}. "), iMaxIndex);
                        if (bUseErrorProvider)
                        {
                            this.ControlErrorProvider.SetError(editIntControlStartIndex, sErrorMessage);
                        }
                        strINIError += editIntControlStartIndex.FormatINIErrorString(sErrorMessage);
                    }
                    if (!isInExecuteMethod) // done by user
                    {
                        // -2147483647 in the grid-count field is the value that means "as many as
                        // the axis holds" here.
                        if (iNGrids == -2147483647)
                        {
                            iNGrids = iMaxIndex;
                        }
                        // Counts the indices that fall inside the axis. Start 2, step 3, count 5
                        // with max 10 gives 2, 5, 8, then 11 stops the loop, so 3 grids.
                        int iNGridsRequiredBypassingError = 0;
                        for (int iIndex = 0; iIndex < iNGrids; iIndex++)
                        {
                            int iGridIndex = iStartIndex + iIndex * iIndexInc;

                            if (iGridIndex >= iMaxIndex)
                            {
                                break;
                            }
                            iNGridsRequiredBypassingError++;
                        }
                        for (int iIndex = 0; iIndex < iNGridsRequiredBypassingError; iIndex++)
                        {
                            int iGridIndex = iStartIndex + iIndex * iIndexInc;
                            // Builds the same name pattern the extraction produces: folder,
                            // separator, prefix, "_", index, ".grd".
                            string sFileName = ouputFolderEditControl.CurrentValue() + Path.DirectorySeparatorChar +
                                               editStringControlNamePrefix.CurrentValue() +
                                               Ixritra.GX.Controls.Helpers.TranslateForm._n("_") + iGridIndex +
                                               Ixritra.GX.Controls.Helpers.TranslateForm._n(".grd");
                            // Only the first existing file prompts. Yes (any answer but No)
                            // accepts the overwrite for all grids; No fails validation without
                            // setting an error message.
                            if (File.Exists(sFileName))
                            {
                                DialogResult result = MessageBox.Show(_("One (or more) of these grids already exists. Overwrite?"), _("File Error"),
                                    MessageBoxButtons.YesNo, MessageBoxIcon.Stop);
                                if (result != DialogResult.No)
                                {
                                    break;
                                }
                                bIsValid = false;
                                break;
                            }
                        }

                        // Displaying more than 20 grids asks for confirmation. Answering No
                        // records an error on the display combo and fails validation.
                        if (!(m_cmbEditDisplayOption.strGetValue() == DoNotDisplay))
                        {

                            if (iNGridsRequiredBypassingError > 20)
                            {
                                string sQuestion = string.Format(_("You have asked to display {0} grids. This may take a long time. Are you sure?"), iNGridsRequiredBypassingError);
                                DialogResult result = MessageBox.Show(sQuestion, _("Voxel to Grids"),
                                        MessageBoxButtons.YesNo, MessageBoxIcon.Stop);
                                if (result == DialogResult.No)
                                {
                                    sQuestion = string.Format(_("You have asked to display {0} grids. This may take a long time."), iNGridsRequiredBypassingError);
                                    if (bUseErrorProvider)
                                    {
                                        this.ControlErrorProvider.SetError(m_cmbEditDisplayOption, sQuestion);
                                    }
                                    strINIError += m_cmbEditDisplayOption.FormatINIErrorString(sQuestion);
                                    bIsValid = false;
                                }
                            }

                        }
                    }
                }

            }
            return bIsValid;
        }

        /// <summary>
        /// Entry point. In an interactive session the dialog decides whether to continue; otherwise
        /// the controls are filled from the INI store and DlgRes stays OK, so Execute always runs.
        /// </summary>
        [CGXAttribute("")]
        public void Run()
        {
            DialogResult DlgRes = DialogResult.OK;
            // initialize the dialog (AP begins)
            try
            {
                InitializeForm();

                if (CSYS.iInteractive() == 1)
                    DlgRes = ShowDialog();
                else
                    ini.RefreshControls();
            }
            catch (Exception e)
            {
                // Any failure while initialising or showing the form aborts with the exception
                // text. A Cancel result simply skips Execute.
                CSYS.Abort(string.Format(_("Failed to initialize the \"Extract section grids from voxel along lines\" GX ({0})"), e.Message));
            }

            // execute the dialog (AP halts)
            if (DlgRes == DialogResult.OK)
            {
                try
                {
                    Execute();
                }
                catch (Exception ex)
                {
                    // Exceptions with an empty message end the run without an abort call.
                    if (ex.Message.Length > 0)
                    {
                        CSYS.Abort(ex.Message);
                    }
                }
            }
        }

        /// <summary>
        /// Validation is repeated here because the non-interactive path never passes through
        /// btnOK_Click.
        /// </summary>
        private void Execute()
        {
            isInExecuteMethod = true;
            string sErrorMessage = string.Empty;
            if (!bValidateDialog(ref sErrorMessage, false))
            {
                CSYS.Abort(sErrorMessage);
            }
            // Fills files, iNValid and m_strColorTable, which the display logic below relies on.
            ExtractGridSlicesFromVoxel();

            string sDisplayOption = m_cmbEditDisplayOption.strGetValue();
            // Only the "C" (current map) choice imports into a view. That import also needs at
            // least one valid grid and a suitable current map; otherwise the code falls through to
            // adding files to the project.
            bool bImportToView = sDisplayOption.ToUpper().Equals(CurrentMap);
            if (bImportToView && iNValid > 0 && HaveCurrent2Dor3DView())
            {
                string viewName = string.Empty;
                // A map holding a 3D view gets the grids in that view; otherwise they go into the
                // data view. Both return early, so the grids are not also added to the project.
                if (Utils.DoesMapContainA3DView(out viewName))
                {
                    Utils.DisplayGridsIn3DView(files, m_cmbMethod.strGetValue(), m_strColorTable, _("Importing to 3D View '{0}' but it is not a 3D view"));
                    return;
                }
                else
                {
                    Utils.DisplayGridsInDataView(files, m_cmbMethod.strGetValue(), m_strColorTable);
                    return;
                }
            }
            // The "D" choice opens each grid in its own window; "X" only registers the files.
            bool bOpenInTabsView = sDisplayOption.ToUpper().Equals(SingleGrids);
            Utils.AddFilesToProject(files, Ixritra.GX.Controls.Helpers.TranslateForm._n("Grid"), bOpenInTabsView);
        }

        /// <summary>
        /// Writes the slice grids through CVOX.ExportToGrids, then walks the expected index
        /// sequence to collect the grids that exist. A colour table is attached to each grid as it
        /// is collected. Native handles are released in the finally block, even when an abort or
        /// exception interrupts the work.
        /// </summary>
        private void ExtractGridSlicesFromVoxel()
        {
            CITR cITR = null;
            CBF cBF = null;
            CST cST = null;
            CIPJ cIPJ = null;
            CVOX cVox = null;
            try
            {
                string sFolder = Ixritra.GX.Controls.Helpers.TranslateForm._n("");
                string sFileName = Ixritra.GX.Controls.Helpers.TranslateForm._n("");
                string sExtension = Ixritra.GX.Controls.Helpers.TranslateForm._n("");
                string sFilePart1 = Ixritra.GX.Controls.Helpers.TranslateForm._n("");
                string sFilePart4 = Ixritra.GX.Controls.Helpers.TranslateForm._n("");
                string sVoxf = m_FEditVoxel.strFilePath();
                // Get the output grid management
                string sGridFile = editStringControlNamePrefix.CurrentValue();
                double xspacing = m_EditCellSize.dGetValue(); //-1e32 voxel cell, >0 xSpacing 
                string interpOrNearest = m_cmbEditInterp.strGetValue();
                bool bInterp = interpOrNearest.Equals(Ixritra.GX.Controls.Helpers.TranslateForm._n("N"), StringComparison.InvariantCultureIgnoreCase);
                // Init the progress
                CSYS.Progress(1);
                // Thematic voxels are only warned about; extraction still goes on.
                cVox = CVOX.Create(sVoxf);
                if (cVox.iIsThematic() == 1)
                {
                    string sMessage = _("Extracting grids from lithology voxels is not recommended.\r\n" +
                                                 "Grid values correspond to indices in the properties table.\r\n" +
                                                  "Using nearest-neighbour interpolation.");
                    CSYS.DisplayMessage(_("Extract Horizontal Slice Grids from Voxel"), sMessage);
                }
                double xmin, xmax, ymin, ymax, zmin, zmax;
                xmin = xmax = ymin = ymax = zmin = zmax = 0.0;
                cVox.GetLimitsXYZ(ref xmin, ref ymin, ref zmin, ref xmax, ref ymax, ref zmax);
                // A voxel with no vertical extent is treated as holding no valid data and aborts
                // the run.
                double dRange = zmax - zmin;
                if (dRange == 0)
                {
                    CSYS.Abort(_("There is no valid data in the input voxel file."));
                }
                // Output file names
                CSTR.IFileNamePart(sGridFile, ref sFolder, 3);
                // The name parts are taken from the prefix field. Only the part in sFileName is
                // used for the grid names; sFolder and sExtension feed the colour table path
                // further down.
                CSTR.IFileNamePart(sGridFile, ref sExtension, 2);
                CSTR.IFileNamePart(sGridFile, ref sFileName, 0);
                CSTR.IFileNamePart(sGridFile, ref sFilePart1, 1);
                CSTR.IFileNamePart(sGridFile, ref sFilePart4, 4);
                string sStatsFile = String.Format(Ixritra.GX.Controls.Helpers.TranslateForm._n("{0}.gi"), sFilePart1);

                // Get the statistics
                cST = CST.Create();
                cVox.CalcStats(cST);

                // Color output defaults
                string strITRFile = m_FETable.ZoneFile;
                // With no table chosen, "colour.tbl" is used when the MONTAJ.DEFAULT_COLOUR global
                // lookup returns 1; otherwise the value it filled in is used.
                if (strITRFile.Length == 0)
                {
                    if (CSYS.IiGlobal(Ixritra.GX.Controls.Helpers.TranslateForm._n("MONTAJ.DEFAULT_COLOUR"), ref strITRFile) == 1)
                        strITRFile = Ixritra.GX.Controls.Helpers.TranslateForm._n("colour.tbl");
                }
                cITR = CITR.CreateFile(strITRFile);
                // A table with zone model type -1 gets a zone model built here from the voxel
                // statistics. It is then written as an .itr file named from the prefix. Any other
                // table is used as it is.
                if (cITR.iGetZoneModelType() == -1)
                {
                    int iColourMethod;
                    // An unparsable method code falls back to 3, which lands in the equal-area
                    // branch.
                    if (!Int32.TryParse(m_cmbMethod.strGetValue(), out iColourMethod))
                    {
                        iColourMethod = 3;
                    }

                    double dMin = cST.rGetInfo(3);
                    double dMax = cST.rGetInfo(4);

                    if (iColourMethod == 1)
                    {
                        cITR.Linear(dMin, dMax, -1.0e32);
                    }
                    else if (iColourMethod == 5)
                    {
                        cITR.LogLinear(dMin, dMax, -1.0e32);
                    }
                    else if (iColourMethod == 2)
                    {
                        double mean = cST.rGetInfo(11);
                        double std = cST.rGetInfo(6);
                        cITR.Normal(mean, std, 1.0, -1.0e32);
                    }
                    else
                    {
                        // Covers codes 0, 3 and 6 as well as the fallback. The statistics are
                        // recalculated after Histogram(1024) so that EqualArea receives them with
                        // the histogram set up.
                        cST.Histogram(1024);
                        cVox.CalcStats(cST);
                        cITR.EqualArea(cST, -1.0e32);
                    }
                    CSTR.IFileNamePart(sGridFile, ref sFolder, 3);
                    CSTR.IFileNamePart(sGridFile, ref sExtension, 2);
                    CSTR.IFileNamePart(sGridFile, ref sFileName, 0);
                    CSTR.IFileCombineParts(sFolder, sExtension, sFileName, Ixritra.GX.Controls.Helpers.TranslateForm._n("itr"), Ixritra.GX.Controls.Helpers.TranslateForm._n(""), ref strITRFile);
                    m_strColorTable = strITRFile;
                    cBF = CBF.Create(m_strColorTable, 1);
                    cITR.Serial(cBF);
                    // cBF is disposed and cleared here so that the finally block does not dispose
                    // it a second time.
                    cBF.SetDestroyStatus(0);
                    cBF.Dispose();
                    cBF = null;
                }
                else
                {
                    m_strColorTable = strITRFile;
                }

                int nGrids = 0;
                int dir = -1;
                int xres, yres, zres, initres, lyrunit;
                xres = yres = zres = initres = lyrunit = 0;
                cVox.GetInfo(ref initres, ref lyrunit, ref xres, ref yres, ref zres);
                // Direction codes map to export axes in reverse order: X to 2, Y to 1, Z to 0.
                // nGrids takes the cell count along the chosen axis.
                switch (m_cmbGridDirection.strGetValue())
                {
                    case "0": // "X" Zallavo geosection
                        nGrids = xres;
                        dir = 2;
                        break;
                    case "1": // "Y" Zallavo geosection
                        nGrids = yres;
                        dir = 1;
                        break;
                    case "2": // "Z" Zallavo geosection
                        nGrids = zres;
                        dir = 0;
                        break;
                    default:
                        break;
                }

                CSYS.ProgName(_("Extracting grids"), 1);
                // It seems that prefix is cut off at the first digit or char, atm saving it to the folder
                sGridFile = Path.Combine(ouputFolderEditControl.CurrentValue(), sFileName);
                // The raw field values, sentinels included, go to ExportToGrids. Only afterwards
                // are they replaced by defaults for the collection loop.
                int iStartSect = editIntControlStartIndex.iGetValue();
                int iSectStep = editIntControlIndexInc.iGetValue();
                int iNumSect = editIntControlNGrids.iGetValue();
                // "L" selects method 1 and any other interpolation value selects 0.
                int iInterpMethod = (m_cmbEditInterp.strGetValue() == Ixritra.GX.Controls.Helpers.TranslateForm._n("L")) ? 1 : 0;
                cVox.ExportToGrids(sGridFile, dir, iStartSect, iSectStep, iNumSect, m_EditCellSize.dGetValue(),iInterpMethod);
                if (iStartSect == -2147483647)
                {
                    iStartSect = 0;
                }

                if (iSectStep == -2147483647)
                {
                    iSectStep = 1;
                }

                if (iNumSect == -2147483647)
                {
                    iNumSect = nGrids;
                }

                // Start 0, step 2, count 4 with 5 cells visits 0, 2 and 4; index 6 reaches nGrids
                // and breaks, so three names are checked.
                for (int iIndex = iStartSect; iIndex < (iStartSect + (iNumSect * iSectStep)); iIndex += iSectStep)
                {
                    if (iIndex >= nGrids)
                    {
                        break;
                    }
                    string XYZName = string.Format(Ixritra.GX.Controls.Helpers.TranslateForm._n("{0}_{1}"), sGridFile, iIndex);
                    string GridIndexed = String.Format(Ixritra.GX.Controls.Helpers.TranslateForm._n("{0}.grd"), XYZName, iIndex);

                    // Only grids that exist are counted. Their grid info is refreshed before the
                    // default colour table is attached.
                    if (File.Exists(GridIndexed))
                    {
                        CIMG.RefreshGI(GridIndexed);
                        SetDefaultITR(GridIndexed, cITR);
                        files.Add(GridIndexed);
                        iNValid++;
                    }
                }
                // The field is read again because iNumSect may have been replaced by nGrids above.
                // The sentinel check must see the value the user actually entered.
                iNumSect = editIntControlNGrids.iGetValue();
                // In the example above, a request for 4 grids that yields 3 produces this notice,
                // which reports the index range 0 to 4.
                if (iNumSect != -2147483647 && CSYS.iInteractive() == 1 && iNumSect != iNValid)
                {
                    string sAnnoy = String.Format(_("You requested {0} grids but {1} were extracted. In the selected direction indices range from 0 to {2}."), iNumSect, iNValid, nGrids - 1);
                    MessageBox.Show(sAnnoy, _("Voxel to grids"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                }

                CSYS.Progress(0); // Finished !
            }
            finally
            {
                if (cVox != null)
                {
                    cVox.Dispose();
                }
                if (cBF != null)
                {
                    cBF.Dispose();
                }
                if (cITR != null)
                {
                    cITR.Dispose();
                }
                if (cST != null)
                {
                    cST.Dispose();
                }
                if (cIPJ != null)
                {
                    cIPJ.Dispose();
                }
            }
        }

        /// <summary>
        /// Opens the grid file and sets the given colour table as its default.
        /// </summary>
        private void SetDefaultITR(string strGridName, CITR hITR)
        {
            using (CIMG hIMG = CIMG.CreateFile(-32767, strGridName.ToString(), 2))
            {
                hIMG.iSetDefITR(hITR);
            }
        }

        /// <summary>
        /// A failed check or any exception sets DialogResult to None, which keeps the dialog open.
        /// Settings are written to the INI store only after validation passes.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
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
            catch (Exception exception)
            {
                if (exception.Message.Length > 0)
                {
                    MessageBox.Show(exception.Message, this.Text,
                        MessageBoxButtons.OK, MessageBoxIcon.Stop);
                }
                // Clears the pending error state so the dialog can be used again after the
                // message.
                CSYS.iClearErrAP();
                DialogResult = DialogResult.None;
            }
        }

        private void m_cmbEditDisplayOption_SelectedValueChanged(object sender, EventArgs e)
        {
            EnableDisableColourControls();
        }

        /// <summary>
        /// Disables the colour table and method controls when "Do not display" is chosen, since no
        /// colouring is needed when nothing is displayed.
        /// </summary>
        private void EnableDisableColourControls()
        {
            string sDisplayOption = m_cmbEditDisplayOption.strGetValue();
            bool bEnableControls = !sDisplayOption.ToUpper().Equals(DoNotDisplay);
            m_FETable.Enabled = bEnableControls;
            m_cmbMethod.Enabled = bEnableControls;
        }

    }
}
