/*
 * Collects kriging parameters for data in the current database or drill-hole project and builds a
 * voxel file through CVOX.LogGridPointsZEx, or, when asked, computes only a variogram and shows it
 * on a map. Run calls InitializeForm, which opens the data source, builds gridGXUtils and fills
 * the combo boxes before the INI values are applied to them. It then shows the dialog, or outside
 * interactive mode loads the saved parameters, and calls Execute, which writes the voxel and
 * displays it. The database and project handles and gridGXUtils are shared by every handler, so
 * InitializeForm must run first, and Dispose releases them through CleanUpDBResources.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;

using Ixritra.GX.Controls;
using Ixritra.GX.GridUtils;
using Ixritra.GX.Controls.Helpers;
using GeoEngine.Core.GXNet;
using Ixritra.Desktop.GXNet;
using Ixritra.GX.Properties;

namespace Ixritra.GX.VoxUtils
{
    [Translation("core", "GX/Voxel")]
    public partial class VoxelGrid : BaseForm
    {
        /// <summary>
        /// Name of the map that CreateVariogramMap builds; any map already loaded under this name
        /// is unloaded first, so each view starts fresh.
        /// </summary>
        protected const string sVgmMap = "Variogram.map";
        
        /// <summary>
        /// Set only by the IntPtr constructor; Dispose disposes it under a lock and nulls it, so a
        /// second Dispose leaves it alone.
        /// </summary>
        protected CGXNETCore m_hGxNet;
        /// <summary>
        /// Current database handle. hDB is locked from it only when no drill-hole project is open;
        /// otherwise hDH holds the project, and gridGXUtils and GetDatabaseProjection use whichever
        /// one was opened.
        /// </summary>
        protected CEDB hEDB;
        protected CDB hDB;
        protected CDH hDH;
        protected string channelName;
        /// <summary>
        /// True while the orientation controls sit 38 pixels higher on the second tab, so the
        /// first-tab branch moves them back only once.
        /// </summary>
        protected bool bStrikeDipLocationMoved = false;
        /// <summary>
        /// Chosen from the licence in InitializeForm; it decides whether the variogram map opens in
        /// a modal dialog or in the map editor.
        /// </summary>
        protected bool m_bArcGIS = false;
        bool isDrillHoleProjectOpen;
        /// <summary>
        /// Built in InitializeForm; every event handler that uses it depends on InitializeForm
        /// having run.
        /// </summary>
        private GridGXUtils gridGXUtils;

        /// <summary>
        /// Builds the controls only; m_hGxNet stays null.
        /// </summary>
        public VoxelGrid()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Wraps the given pointer in a CGXNETCore before the controls are built.
        /// </summary>
        public VoxelGrid(IntPtr pGeo)
        {
            m_hGxNet = new GeoEngine.Core.GXNet.CGXNETCore(pGeo);
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            // Database handles are released before the native wrapper and the components, and this
            // runs even when disposing is false.
            CleanUpDBResources();
            lock (this)
            {
                if (m_hGxNet != null)
                    m_hGxNet.Dispose();
                m_hGxNet = null;
            }

            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }
        /// <summary>
        /// Order matters: each combo box is filled before ini.RefreshControl so the stored value
        /// can select an existing item, and ClearINIDefaultsIfDatabaseHasChanged runs after the
        /// refreshes so its resets win over restored values.
        /// </summary>
        protected override void InitializeForm()
        {
            StartGrowFormDuringTranslation();

            TranslateControls();
            base.InitializeForm();
            m_bArcGIS = GridGXUtils.IsLicensedForArcGis();
            
            hEDB = CEDB.Current();
            // Fills hDH by ref; it stays null when no drill-hole project is open, which selects
            // the database branch below.
            GridGXUtils.GetDrillHoleProjectIfOpen(hEDB, ref hDH);

            isDrillHoleProjectOpen = hDH != null;
            if (isDrillHoleProjectOpen)
            {
                gridGXUtils = new GridGXUtils(hDH, GridDimension.VOXEL);
            }
            else
            {
                hEDB = CEDB.Current();
                // The lock taken here is released by CleanUpDBResources when the form is disposed.
                hDB = hEDB.Lock();
                gridGXUtils = new GridGXUtils(hDB, GridDimension.VOXEL);
            }

            // The list must exist before the stored CHAN value is applied by the refresh that
            // follows.
            gridGXUtils.PopulateDataComboBox(m_ComboBox_DataToGrid);
            ini.RefreshControl(m_ComboBox_DataToGrid);

            // Each item carries the numeric code that CreateVariogramFileOrVoxelFile parses with
            // Int32.Parse; "2" is the Designer default, and "1" is the code the model handler uses
            // to swap the visible fields.
            m_ComboBox_VgmModel.AddItem(_("Spherical"), "2");
            m_ComboBox_VgmModel.AddItem(_("Power"), "1");
            m_ComboBox_VgmModel.AddItem(_("Gaussian"), "3");
            m_ComboBox_VgmModel.AddItem(_("Exponential"), "4");
            ini.RefreshControl(m_ComboBox_VgmModel);

            // Codes are parsed to int and passed as the log option to the engine, paired with the
            // minimum from logMinimumEditControl; by their labels the negative codes save as
            // linear and the positive ones save as log.
            logOptionComboBox.AddItem(_("linear"), "0");
            logOptionComboBox.AddItem(_("log, save as linear"), "-1");
            logOptionComboBox.AddItem(_("log-linear, save as linear"), "-2");
            logOptionComboBox.AddItem(_("log, save as log"), "1");
            logOptionComboBox.AddItem(_("log-linear, save as log"), "2");
            ini.RefreshControl(logOptionComboBox);

            ClearINIDefaultsIfDatabaseHasChanged();
            EnableDisableButtonsBasedOnDataChannel();

            EndGrowFormDuringTranslation();
        }

        /// <summary>
        /// Shows the calculator button on the XY cell size only when the data channel name is
        /// non-empty; with "" the button is turned off, so the default cell size cannot be asked
        /// for.
        /// </summary>
        private void EnableDisableButtonsBasedOnDataChannel()
        {
            string dataChannelFromDatabase = gridGXUtils.GetDataChannelName();
            bool bNewDataChannel = dataChannelFromDatabase.Length > 0;
            m_EditReal_CellSizeXY.BitmapButton = bNewDataChannel;
        }

        /// <summary>
        /// Only in interactive mode: compares the current database name, ignoring case, with the
        /// one stored under GRIDVOX/LAST, and on a mismatch clears the whole GRIDVOX group and puts
        /// the controls back to starting values so parameters tuned for other data are not reused.
        /// </summary>
        private void ClearINIDefaultsIfDatabaseHasChanged()
        {
            if (CSYS.iInteractive() == 1)
            {
                string strLastDatabase = "";
                gridGXUtils.GetDatabaseName(out string currentDatabase);
                CSYS.GtString("GRIDVOX", "LAST", ref strLastDatabase);
                if (!currentDatabase.Equals(strLastDatabase, StringComparison.InvariantCultureIgnoreCase))
                {
                    CSYS.ClearGroupParm("GRIDVOX");
                    m_FileEdit_OutputVoxelFile.SetFilePath("");
                    m_EditReal_CellSizeXY.SetValue(-1e32);
                    m_EditReal_CellSizeZ.SetValue(-1e32);
                    m_EditReal_BlankDistance.SetValue(4);
                    logOptionComboBox.SetValue("0");
                    logMinimumEditControl.SetValue(1.0);
                    m_EditReal_MaxRadius.SetValue(16);
                    m_EditInt_MinPoints.SetValue(16);
                    m_EditInt_MaxPoints.SetValue(32);
                    m_EditReal_Strike.SetValue(0);
                    m_EditReal_Dip.SetValue(90);
                    m_EditReal_Plunge.SetValue(0);
                    m_EditReal_StrikeWeight.SetValue(1);
                    m_EditReal_DipPlaneWeight.SetValue(1);
                    m_ComboBox_VgmModel.SetValue("2");
                    m_EditReal_Range.SetValue(-1e32);
                    m_EditReal_Sill.SetValue(-1e32);
                    m_EditReal_Nugget.SetValue(-1e32);

                }
            }
        }

        /// <summary>
        /// Base validation runs first; the array-channel check runs only when it passes, so one
        /// error at a time is reported.
        /// </summary>
        public override bool bValidateDialog(ref string strINIError, bool bUseErrorProvider)
        {
            bool bResult = true;
            if (!base.bValidateDialog(ref strINIError, bUseErrorProvider))
            {
                bResult = false;
            }
            if (bResult)
            {
                // The message is appended to strINIError in every case, but set on the error
                // provider only when bUseErrorProvider is true, as when Execute validates without
                // a visible dialog.
                if (gridGXUtils.FoundArrayChannelSizeMismatchBetweenZandData())
                {
                    bResult = false;
                    string error = _("If the current Z channel is an array channel, then the data channel must also be an array channel with the same number of columns.");
                    if (bUseErrorProvider)
                    {
                        ControlErrorProvider.SetError(this.m_ComboBox_DataToGrid, error);
                    }
                    strINIError = strINIError + this.m_ComboBox_DataToGrid.FormatINIErrorString(error);
                }
            }

            return bResult;
        }
        /// <summary>
        /// Entry point: it initializes, gets a dialog result, and calls Execute only when the
        /// result is OK.
        /// </summary>
        [CGXAttribute("")]
        public void Run()
        {
            DialogResult result = DialogResult.OK;

            try
            {
                InitializeForm();

                // Outside interactive mode no dialog appears; RefreshControls loads the saved
                // parameters into the controls and result stays OK, so Execute runs with them.
                if (CSYS.iInteractive() != 0)
                {
                    result = ShowDialog();
                }
                else
                {
                    this.ini.RefreshControls();
                }
            }
            catch (ApplicationException aException)
            {
                // An ApplicationException with an empty message is a silent cancel; one with text
                // aborts with that text.
                if (aException.Message.Length > 0)
                {
                    CSYS.Abort(aException.Message);
                }
                else
                {
                    result = DialogResult.Cancel;
                }
            }
            catch (Exception e)
            {
                CSYS.Abort(CreateGXFailureMessage(e.Message));
            }

            if (result == DialogResult.OK)
            {
                try
                {
                    Execute();
                }
                catch (Exception e)
                {
                    // Exceptions with an empty message are swallowed without an abort.
                    if (e.Message.Length > 0)
                    {
                        CSYS.Abort(e.Message);
                    }
                }
            }
        }

        /// <summary>
        /// Validates without the error provider and aborts with the collected messages. Maps stay
        /// locked while an already loaded copy of the voxel is unloaded and the new file is
        /// written, and the finally unlocks them even if creation throws; display and parameter
        /// saving happen only after success.
        /// </summary>
        private void Execute()
        {
            string strFailValidation = string.Empty;
            if (!this.bValidateDialog(ref strFailValidation, false))
            {
                CSYS.Abort(strFailValidation);
            }
            string voxel = m_FileEdit_OutputVoxelFile.strFilePath();
            int prevProgState = CSYS.iProgState();
            CSYS.Progress(1);
            try
            {
                Utils.LockLoadedMaps();
                Utils.UnLoadVoxel(voxel);
                CreateVoxelFile();
            }
            finally
            {
                Utils.UnLockLoadedMaps();
            }
            Utils.DisplayNewVoxel(voxel);

            gridGXUtils.SaveDatabaseUsedToParameters("GRIDVOX");
            // Restores the progress state read before this run instead of simply switching
            // progress off.
            CSYS.Progress(prevProgState);
        }


        private void CreateVariogramFile(out double dSlope, out double dRange, out double dSill)
        {
            CreateVariogramFileOrVoxelFile(true, out dSlope, out dRange, out dSill);
        }

        /// <summary>
        /// Runs the newmap and variogrm GXs non-interactively so they take their parameters from
        /// the values set here without prompting. XYRANGE is set to a unit square during the runs
        /// and its earlier values are written back afterwards.
        /// </summary>
        private void CreateVariogramMap()
        {
            // Close the variogram map, if any
            if (CEMAP.iLoaded(sVgmMap) == 1)
            {
                CEMAP.UnLoad(sVgmMap);
            }

            int prevInteractive = CSYS.iInteractive();
            CSYS.SetInteractive(0);

            // Create the variogram map.
            // Go to iso-metric space.
            double d_minX = CSYS.rGetReal("XYRANGE", "MIN_X");
            double d_minY = CSYS.rGetReal("XYRANGE", "MIN_Y");
            double d_maxX = CSYS.rGetReal("XYRANGE", "MAX_X");
            double d_maxY = CSYS.rGetReal("XYRANGE", "MAX_Y");
            CSYS.SetReal("XYRANGE", "MIN_X", 0);
            CSYS.SetReal("XYRANGE", "MIN_Y", 0);
            CSYS.SetReal("XYRANGE", "MAX_X", 1);
            CSYS.SetReal("XYRANGE", "MAX_Y", 1);

            CSYS.SetString("NEWMAP", "TEMPLATE", "landscape letter");
            CSYS.SetString("NEWMAP", "MAP", sVgmMap);
            CSYS.SetString("NEWMAP", "SCALE", "");
            if (CSYS.iRunGX(this, "newmap") != 0)
            {
                CSYS.SetInteractive(prevInteractive);
                CSYS.Abort(_("The \"newmap gx\" failed."));
            }

            CEMAP hMap = CEMAP.Load(sVgmMap);
            string gridvox = m_FileEdit_OutputVoxelFile.strFilePath();
            // The variogram file is looked for in the folder of the output voxel file, under the
            // name gridvox.var.
            string outputvar = TranslateForm._n("gridvox.var");
            string sVgmFile = Path.Combine(Path.GetDirectoryName(gridvox), outputvar);
            CSYS.SetString("VARIOGRM", "FILE", sVgmFile);
            CSYS.SetReal("VARIOGRM", "WIDTH", 240);
            CSYS.SetReal("VARIOGRM", "HEIGHT", 190);
            if (CSYS.iRunGX(this, "variogrm") != 0)
            {
                CSYS.SetInteractive(prevInteractive);
                CSYS.Abort(_("The \"variogrm gx\" failed."));
            }

            CSYS.SetReal("XYRANGE", "MIN_X", d_minX);
            CSYS.SetReal("XYRANGE", "MIN_Y", d_minY);
            CSYS.SetReal("XYRANGE", "MAX_X", d_maxX);
            CSYS.SetReal("XYRANGE", "MAX_Y", d_maxY);
            CSYS.SetInteractive(prevInteractive);

            // With the ArcGIS licence the map is shown in a modal dialog while locked, then
            // unlocked and unloaded; otherwise it is loaded again and the map editor is told to
            // show the full map.
            if (m_bArcGIS)
            {
                CGUI.SimpleMapDialog(this, hMap.Lock(), TranslateForm._n("Variogram"), _("The_Variogram"));
                hMap.UnLock();
                CEMAP.UnLoad(sVgmMap);
            }
            else
            {
                hMap = CEMAP.Load(sVgmMap);
                CSYS.DoCommand("[ID] ID_MEDIT_FULLMAP");
            }
        }

        private void CreateVoxelFile()
        {
            double slope;
            double range;
            double sill;
            CreateVariogramFileOrVoxelFile(false, out slope, out range, out sill);
        }

        /// <summary>
        /// Reads every parameter from the controls, extracts the points, and makes one engine call
        /// whose mode flag is 1 for a variogram only and 0 for a full voxel. Slope, range and sill
        /// go in by ref, so the values the engine returns reach the caller; btnViewVgm_Click copies
        /// them back into the fields.
        /// </summary>
        private void CreateVariogramFileOrVoxelFile(bool variogramOnly, out double slope, out double range, out double sill)
        {
            int model = Int32.Parse(m_ComboBox_VgmModel.strGetValue());
            int log = Int32.Parse(logOptionComboBox.strGetValue());
            double minimum = logMinimumEditControl.dGetValue();
            double cellSizeXY = m_EditReal_CellSizeXY.dGetValue();
            double cellSizeZ = m_EditReal_CellSizeZ.dGetValue();
            string zSize = "";
            // An unset Z cell size leaves zSize empty; otherwise its text is passed, for example
            // 2.5 becomes "2.5".
            if (cellSizeZ != -1e32)
            {
                zSize = cellSizeZ.ToString();
            }
            string voxel = m_FileEdit_OutputVoxelFile.strFilePath();
            double strike = m_EditReal_Strike.dGetValue();
            double dip = m_EditReal_Dip.dGetValue();
            double plunge = m_EditReal_Plunge.dGetValue();
            double strikeWeight = m_EditReal_StrikeWeight.dGetValue();
            double dipPlaneWeight = m_EditReal_DipPlaneWeight.dGetValue();
            double blank = m_EditReal_BlankDistance.dGetValue();
            double maxRadius = m_EditReal_MaxRadius.dGetValue();
            int minPoints = m_EditInt_MinPoints.iGetValue();
            int maxPoints = m_EditInt_MaxPoints.iGetValue();
            double power = m_EditReal_Power.dGetValue();
            slope = m_EditReal_Slope.dGetValue();
            range = m_EditReal_Range.dGetValue();
            sill = m_EditReal_Sill.dGetValue();
            double nugget = m_EditReal_Nugget.dGetValue();
            Stopwatch stopwatch = null;
            bool success = false;

            try
            {
                // The four VVs are filled by ExtractXYZDataFromDatabase, and all handles, the
                // projection included, are disposed by the using blocks even if the engine throws.
                using (CVV X = CVV.Create(1, 0))
                using (CVV Y = CVV.Create(1, 0))
                using (CVV Z = CVV.Create(1, 0))
                using (CVV grid_data = CVV.Create(1, 0))
                using (CIPJ hIPJ = GetDatabaseProjection())
                {
                    gridGXUtils.ExtractXYZDataFromDatabase(X, Y, Z, grid_data);
                    // a zero value means the system determined value is used
                    if (slope == 0)
                        slope = -1e32;
                    if (range == 0)
                        range = -1e32;
                    if (sill == 0)
                        sill = -1e32;
                    
                    // Times only the engine call; if anything throws first, the stopwatch stays
                    // null and success false, and LogMemoryUsage receives both.
                    stopwatch = Stopwatch.StartNew();
                    CVOX.LogGridPointsZEx(voxel, "", cellSizeXY, zSize,
                                          variogramOnly ? 1 : 0, blank, 
                                          maxRadius,
                                          minPoints, maxPoints, model, power,
                                          ref slope, ref range, nugget, ref sill,
                                          strike, dip, plunge,
                                          strikeWeight, dipPlaneWeight,
                                          log, minimum, (int)SEARCH_TYPE.angle_search_3d,
                                          X, Y, Z, grid_data, hIPJ);
                    success = true;
                    stopwatch.Stop();
                }
            }
            finally
            {
                // Runs in the finally so a failed run is logged too.
                LogMemoryUsage(voxel, stopwatch, success);
            }
        }

        /// <summary>
        /// Reads the voxel size figures only when the file exists and the run succeeded; otherwise
        /// it logs zeros, with 4 for the Z cell counts.
        /// </summary>
        private void LogMemoryUsage(string voxel, Stopwatch stopwatch, bool success)
        {
            long cells, gridColumnsPerPlane, gridRowsPerPlane, zCellsPerColumn, numberOfCellZChunks, zCellsPerLayer, dataMemoryBytes;
            if (File.Exists(voxel) && success)
            {
                Utils.GetVoxelSizeInfo(voxel, out cells, out gridColumnsPerPlane, out gridRowsPerPlane, out zCellsPerColumn, out numberOfCellZChunks, out zCellsPerLayer, out dataMemoryBytes);
            }
            else
            {
                cells = 0;
                gridColumnsPerPlane = 0;
                gridRowsPerPlane = 0;
                zCellsPerColumn = 4;
                zCellsPerLayer = 4;
                dataMemoryBytes = 0;
            }
            long memoryUsedForDataKB = dataMemoryBytes / 1024;
            // Integer arithmetic: with 4 Z cells per layer the buffer is 4096 * 4 / 1024 = 16 KB,
            // and with 256 it is 1024 KB.
            long memoryUsedForTempXYinFileBufferKB = 4096 * zCellsPerLayer / 1024;
            Dictionary<string, string> additionalParameters = Utils.GetPerformanceParameters(stopwatch, success, zCellsPerColumn, cells, gridColumnsPerPlane,gridRowsPerPlane,memoryUsedForDataKB,memoryUsedForTempXYinFileBufferKB);
            additionalParameters.Add(TranslateForm._n("Variogram Only"),false.ToString());
            Utils.LogPerformance(TranslateForm._n("Krigridding"), memoryUsedForDataKB, additionalParameters);
        }

        /// <summary>
        /// The caller owns the returned projection. For a drill-hole project it comes from the
        /// project; otherwise it comes from the symbol returned by GetXYZChanSymb(0), which is
        /// locked around GetIPJ and unlocked afterwards.
        /// </summary>
        private CIPJ GetDatabaseProjection()
        {
            CIPJ hIPJ = CIPJ.Create();
            
            if (isDrillHoleProjectOpen)
            {
                hDH.GetIPJ(hIPJ);
            }
            else
            {
                int zSymb = hDB.GetXYZChanSymb(0);
                hDB.LockSymb(zSymb, 0, -1);
                hDB.GetIPJ(zSymb, hIPJ);
                hDB.UnLockSymb(zSymb);

            }
            return hIPJ;
        }
        
        /// <summary>
        /// A failed validation sets DialogResult to None, which keeps the dialog open. On success
        /// the current control values are written to the INI store before the dialog closes with
        /// OK.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                if (!this.bValidateDialog())
                {
                    this.DialogResult = DialogResult.None;
                    return;
                }
                ini.SyncDiskToMatchCurrentControls();
            }
            catch (Exception ex)
            {
                // Exceptions are shown, the pending error is cleared, and the dialog stays open.
                if (ex.Message.Length > 0)
                {
                    MessageBox.Show(ex.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
                CSYS.iClearErrAP();
                this.DialogResult = DialogResult.None;
            }
        }

        /// <summary>
        /// Calculator button: fills both cell sizes with the value from gridGXUtils and leaves them
        /// unchanged when it returns -1e32.
        /// </summary>
        private void m_EditReal_CellSizeXY_OnClick(object sender, EventArgs e)
        {
            double defaultCellSizeXYZ = gridGXUtils.DefaultCellSizeXYZ();
            if (defaultCellSizeXYZ != -1e32)
            {
                m_EditReal_CellSizeXY.SetValue(defaultCellSizeXYZ);
                m_EditReal_CellSizeZ.SetValue(defaultCellSizeXYZ);
            }
        }

        private void m_ComboBox_DataToGrid_SelectedValueChanged(object sender, EventArgs e)
        {
            string voxelFileString = m_FileEdit_OutputVoxelFile.strFilePath();
            // Taken before gridGXUtils.Data changes, so it is the name generated for the old
            // selection.
            string previousFilename = gridGXUtils.GenerateOutputFileName();
            gridGXUtils.Data = m_ComboBox_DataToGrid.strGetName();

            string newFilename = gridGXUtils.GenerateOutputFileName();
            // Replaces the output path only when it is empty or still equals the name generated
            // for the old data. For example, if the field still holds the old generated cu.vox it
            // gets the new name, while a path the user typed is kept. GetFullPath makes relative
            // and absolute forms compare equal.
            if (voxelFileString.Length == 0 || (previousFilename.Length != 0 && Path.GetFullPath(voxelFileString).Equals(Path.GetFullPath(previousFilename))))
            {
                m_FileEdit_OutputVoxelFile.SetFilePath(newFilename);
            }
            EnableDisableButtonsBasedOnDataChannel();
            
        }

        /// <summary>
        /// For a project the handle is disposed. For a database a locked edit database is unlocked;
        /// only when it is not locked is hDB disposed and nulled.
        /// </summary>
        private void CleanUpDBResources()
        {
            if (isDrillHoleProjectOpen)
            {
                if (hDH != null)
                {
                    hDH.Dispose();
                }
            }
            else if (hEDB != null && hDB != null)
            {
                if (hEDB.iIsLocked() == 1)
                {
                    hEDB.UnLock();
                }
                else
                {
                    hDB.Dispose();
                    hDB = null;
                }
            }
        }

        /// <summary>
        /// The Power model, code "1", shows power and slope and hides range and sill; any other
        /// code shows range and sill instead.
        /// </summary>
        private void m_ComboBox_VgmModel_SelectedValueChanged(object sender, EventArgs e)
        {
            string strValue = m_ComboBox_VgmModel.strGetValue();
            if (strValue.Equals("1"))
            {
                m_Label_Range.Hide();
                m_EditReal_Range.Hide();
                m_Label_Sill.Hide();
                m_EditReal_Sill.Hide();

                m_Label_Power.Show();
                m_EditReal_Power.Show();
                m_Label_Slope.Show();
                m_EditReal_Slope.Show();
            }
            else
            {
                
                m_Label_Power.Hide();
                m_EditReal_Power.Hide();
                m_Label_Slope.Hide();
                m_EditReal_Slope.Hide();

                m_Label_Range.Show();
                m_EditReal_Range.Show();
                m_Label_Sill.Show();
                m_EditReal_Sill.Show();
            }
        }

        /// <summary>
        /// The orientation controls are shared by both pages: adding them to another page's
        /// Controls collection reparents them, since a control has only one parent. Leaving the
        /// first page lifts them 38 pixels and sets the flag, and returning lowers them once and
        /// clears it.
        /// </summary>
        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if(tabControl1.SelectedIndex == 0)
            {
                if (bStrikeDipLocationMoved)
                {
                    m_Label_Strike.Location = new System.Drawing.Point(m_Label_Strike.Location.X, m_Label_Strike.Location.Y + 38);
                    m_EditReal_Strike.Location = new System.Drawing.Point(m_EditReal_Strike.Location.X, m_EditReal_Strike.Location.Y + 38);

                    m_Label_StrikeWeight.Location = new System.Drawing.Point(m_Label_StrikeWeight.Location.X, m_Label_StrikeWeight.Location.Y + 38);
                    m_EditReal_StrikeWeight.Location = new System.Drawing.Point(m_EditReal_StrikeWeight.Location.X, m_EditReal_StrikeWeight.Location.Y + 38);

                    m_Label_Dip.Location = new System.Drawing.Point(m_Label_Dip.Location.X, m_Label_Dip.Location.Y + 38);
                    m_EditReal_Dip.Location = new System.Drawing.Point(m_EditReal_Dip.Location.X, m_EditReal_Dip.Location.Y + 38);

                    m_Label_DipPlaneWeight.Location = new System.Drawing.Point(m_Label_DipPlaneWeight.Location.X, m_Label_DipPlaneWeight.Location.Y + 38);
                    m_EditReal_DipPlaneWeight.Location = new System.Drawing.Point(m_EditReal_DipPlaneWeight.Location.X, m_EditReal_DipPlaneWeight.Location.Y + 38);

                    m_Label_Plunge.Location = new System.Drawing.Point(m_Label_Plunge.Location.X, m_Label_Plunge.Location.Y + 38);
                    m_EditReal_Plunge.Location = new System.Drawing.Point(m_EditReal_Plunge.Location.X, m_EditReal_Plunge.Location.Y + 38);

                    bStrikeDipLocationMoved = false;
                }

                tabPage1.Controls.Add(this.m_EditReal_DipPlaneWeight);
                tabPage1.Controls.Add(this.m_Label_DipPlaneWeight);
                tabPage1.Controls.Add(this.m_EditReal_StrikeWeight);
                tabPage1.Controls.Add(this.m_Label_StrikeWeight);
                tabPage1.Controls.Add(this.m_EditReal_Plunge);
                tabPage1.Controls.Add(this.m_Label_Plunge);
                tabPage1.Controls.Add(this.m_EditReal_Dip);
                tabPage1.Controls.Add(this.m_Label_Dip);
                tabPage1.Controls.Add(this.m_EditReal_Strike);
                tabPage1.Controls.Add(this.m_Label_Strike);

            }
            else
            {
                m_Label_Strike.Location = new System.Drawing.Point(m_Label_Strike.Location.X, m_Label_Strike.Location.Y - 38);
                m_EditReal_Strike.Location = new System.Drawing.Point(m_EditReal_Strike.Location.X, m_EditReal_Strike.Location.Y - 38);

                m_Label_StrikeWeight.Location = new System.Drawing.Point(m_Label_StrikeWeight.Location.X, m_Label_StrikeWeight.Location.Y - 38);
                m_EditReal_StrikeWeight.Location = new System.Drawing.Point(m_EditReal_StrikeWeight.Location.X, m_EditReal_StrikeWeight.Location.Y - 38);

                m_Label_Dip.Location = new System.Drawing.Point(m_Label_Dip.Location.X, m_Label_Dip.Location.Y - 38);
                m_EditReal_Dip.Location = new System.Drawing.Point(m_EditReal_Dip.Location.X, m_EditReal_Dip.Location.Y - 38);

                m_Label_DipPlaneWeight.Location = new System.Drawing.Point(m_Label_DipPlaneWeight.Location.X, m_Label_DipPlaneWeight.Location.Y - 38);
                m_EditReal_DipPlaneWeight.Location = new System.Drawing.Point(m_EditReal_DipPlaneWeight.Location.X, m_EditReal_DipPlaneWeight.Location.Y - 38);

                m_Label_Plunge.Location = new System.Drawing.Point(m_Label_Plunge.Location.X, m_Label_Plunge.Location.Y - 38);
                m_EditReal_Plunge.Location = new System.Drawing.Point(m_EditReal_Plunge.Location.X, m_EditReal_Plunge.Location.Y - 38);

                bStrikeDipLocationMoved = true;

                tabPage2.Controls.Add(this.m_EditReal_DipPlaneWeight);
                tabPage2.Controls.Add(this.m_Label_DipPlaneWeight);
                tabPage2.Controls.Add(this.m_EditReal_StrikeWeight);
                tabPage2.Controls.Add(this.m_Label_StrikeWeight);
                tabPage2.Controls.Add(this.m_EditReal_Plunge);
                tabPage2.Controls.Add(this.m_Label_Plunge);
                tabPage2.Controls.Add(this.m_EditReal_Dip);
                tabPage2.Controls.Add(this.m_Label_Dip);
                tabPage2.Controls.Add(this.m_EditReal_Strike);
                tabPage2.Controls.Add(this.m_Label_Strike);
            }
        }

        /// <summary>
        /// Copies the XY cell size into Z each time the field loses focus, overwriting any Z value
        /// already entered.
        /// </summary>
        private void m_EditReal_CellSizeXY_Leave(object sender, EventArgs e)
        {
            m_EditReal_CellSizeZ.SetValue(m_EditReal_CellSizeXY.dGetValue());
        }

        /// <summary>
        /// Validation failure returns without a message. Otherwise it computes only the variogram,
        /// shows its map, and copies the slope, range and sill the engine returned into the fields,
        /// so a later voxel run uses them.
        /// </summary>
        private void btnViewVgm_Click(object sender, EventArgs e)
        {
            string strFailValidation = string.Empty;
            if (!this.bValidateDialog(ref strFailValidation, false))
            {
                return;
            }

            CSYS.Progress(1);
            try
            {
                double slope;
                double range;
                double sill;
                CreateVariogramFile(out slope, out range, out sill);
                CreateVariogramMap();
                m_EditReal_Slope.SetValue(slope);
                m_EditReal_Range.SetValue(range);
                m_EditReal_Sill.SetValue(sill);

            }
            catch (Exception ex)
            {
                if (ex.Message.Length > 0)
                {
                    MessageBox.Show(ex.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
                CSYS.iClearErrAP();
            }
            finally
            {
                // Switches progress off rather than restoring an earlier state, unlike Execute.
                CSYS.Progress(0);
            }
        }
    }
}
