/*
 * Builds a lithology voxel from a from-to string channel in a drill hole project. InitializeForm
 * opens the drill project and fills the channel and gridding-method lists, and it may also fill in
 * a default rock code file. Run calls InitializeForm, then either shows the dialog or loads the
 * saved INI values, and on OK it calls Execute. Execute validates the inputs, loads the rock codes
 * and collects the parameters, then calls LithoGrid3D while loaded maps are locked. The drill
 * project handle is opened in InitializeForm and read by Execute and by the cell-size calculation,
 * so InitializeForm must run before either of them.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;

using GeoEngine.Core.GXNet;
using Ixritra.Desktop.GXNet;
using Ixritra.GX.Controls;
using Ixritra.GX.Controls.Helpers;
using Ixritra.GX.VoxUtils;

namespace Ixritra.GX.DrillHole
{
    [Translation("drillhole", "GX")]
    public partial class DHLithoVoxel : BaseForm
    {
        #region Constructor

        /// <summary>
        /// Drill project handle, null until InitializeForm opens or creates it. Execute and
        /// dCalculateDefaultCellSize both use it.
        /// </summary>
        private CDH m_hDH;

        public DHLithoVoxel()
        {
            InitializeComponent();
        }

        public DHLithoVoxel(IntPtr pGeo) : base(pGeo)
        {
            InitializeComponent();
        }

        #endregion

        #region InitializeForm

        /// <summary>
        /// The ini component was constructed with the components container, so disposing the
        /// container here also releases it.
        /// </summary>
        protected override void Dispose(bool disposing) 
        { 
            if (disposing && (components != null)) 
            { 
                components.Dispose(); 
            } 
            base.Dispose(disposing); 
        }

        protected override void InitializeForm()
        {
            // Paired with EndGrowFormDuringTranslation at the end of this method. Control text is
            // translated between the two calls, before the base form initializes.
            StartGrowFormDuringTranslation();

            TranslateControls();
            
            base.InitializeForm();

            CLST hLST = null;
            try
            {
                // determine which is the source drill hole database
                string strPathName = string.Empty;
                // The current project is used when a drill hole is current, and also whenever the
                // run is non-interactive. In both cases a current database must exist or the run
                // aborts. The browse dialog is only reached interactively with no current drill
                // hole.
                if (CDH.iHaveCurrent() != 0 || CSYS.iInteractive() == 0)
                {
                    if (CEDB.iHaveCurrent() == 0)
                    {
                        CSYS.Abort(_("You must have a drill project loaded to use this method."));
                    }

                    CEDB hEDB = CEDB.CurrentNoActivate();
                    hEDB.IGetName(ref strPathName);

                    m_hDH = CDH.Create(strPathName);
                }
                else
                {
                    // Get defaults from INI file
                    string defaultdir = string.Empty;
                    string projdir = string.Empty;
                    CSYS.GtString("DH", "PROJECT_DIR", ref defaultdir);
                    CSYS.IGetDirectory(0, ref projdir);
                    // Falls back to the project directory when the saved PROJECT_DIR setting is
                    // empty or names a folder that no longer exists.
                    if (CSTR.iStrlen(defaultdir) == 0 || CSYS.iDirExist(defaultdir) == 0)
                        defaultdir = projdir;

                    strPathName = defaultdir;
                    // Closing the browser without choosing a project cancels the whole GX through
                    // CSYS.Cancel.
                    if (!PathUI.bBrowseForDHProject(null, _("Open an existing drill hole project to create voxel from"), ref strPathName, false))
                    {
                        CSYS.Cancel();
                    }

                    m_hDH = CDH.Open(strPathName);
                }

                // build a list of from-to string channels
                hLST = CLST.Create(128);
                m_hDH.FromToDataLST("", hLST);
                
                // remove from list all channels that are not alpha type
                int iLength = hLST.iSize();
                string chan = string.Empty;
                // Walks backwards so that deleting item i never shifts the indices still to be
                // visited. With 3 items it checks index 2, then 1, then 0. Only channels whose
                // iChanType is negative survive.
                for (int i = iLength - 1; i >= 0; i--)
				{
                    hLST.GtItem(0, i, ref chan);
                    if (m_hDH.iChanType(chan) >= 0)
                        hLST.DelItem(i);
                }

                if (hLST.iSize() == 0)
                    CSYS.Abort(_("No from-to string-type channels were found in the current drill project."));


                m_comboBoxControl_Chan.Init(hLST, 0);
                // Init fills the list, then RefreshControl reselects any channel saved under CHAN
                // in the INI.
                ini.RefreshControl(m_comboBoxControl_Chan);

                // Gridding methods
                hLST.Clear();
                // The stored values are "0" and "1". Execute parses the value, and the INI default
                // for GRIDDING_METHOD is "0".
                hLST.AddItem(_("minimum curvature"), "0");
                hLST.AddItem(_("natural-neighbour TIN"), "1");
                m_comboBoxControl_GriddingMethod.Init(hLST, 1);
                ini.RefreshControl(m_comboBoxControl_GriddingMethod);


                // See if we can find a default rock code file to use...
                string sRockCodeFile = m_fileEditControlRockCodeFile.strFilePath();
                // The global rock code setting is consulted only when the INI left the file box
                // empty. It is applied only when the lookup returns 0 and the named file exists.
                if (sRockCodeFile.Length == 0 && CSYS.IiGlobal("WHOLEPLOT.ROCK_CODES", ref sRockCodeFile) == 0)
                {
                    if (sRockCodeFile.Length > 0 && CSYS.iFileExist(sRockCodeFile) == 1)
                    {
                        m_fileEditControlRockCodeFile.SetFilePath(sRockCodeFile);
                    }
                }
            }
            finally
            {
                // Runs even when Abort or Cancel throws, so the list is always released.
                if (hLST != null)
                    hLST.Dispose();
            }

            EndGrowFormDuringTranslation();
        }

        #endregion

        #region bValidateDialog

        /// <summary>
        /// Adds no checks of its own; the result is whatever the base validation reports.
        /// </summary>
        public override bool bValidateDialog(ref string strINIError, bool bUseErrorProvider)
        {
            bool valid = true;

            if (base.bValidateDialog(ref strINIError, bUseErrorProvider) == false)
            {
                valid = false;
            }

            return valid;
        }

        #endregion

        #region public void Run

        [CGX("")]
        public void Run()
        {
            // Starts as OK so that a non-interactive run goes straight to Execute after the INI
            // values are loaded.
            DialogResult result = DialogResult.OK;

            try
            {
                InitializeForm();

                if (CSYS.iInteractive() != 0)
                {
                    result = ShowDialog();
                }
                else
                {
                    // With no dialog shown, the controls take their values from the INI file
                    // instead.
                    ini.RefreshControls();
                }

            }
            catch (ApplicationException ae)
            {
                // An ApplicationException with an empty message is treated as a cancel, and
                // Execute is skipped. A message, if present, aborts with that text.
                if (ae.Message.Length > 0)
                {
                    CSYS.Abort(ae.Message);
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

            if (result == DialogResult.OK)
            {

                try
                {
                    Execute();
                }
                catch (Exception ex)
                {
                    // Exceptions whose message is empty are dropped without aborting.
                    if (ex.Message.Length > 0)
                    {
                        CSYS.Abort(ex.Message);
                    }
                }
            }
        }

        #endregion

        #region Process

        private void Execute()
        {
            string sInitError = string.Empty;
            // Validation is repeated here because the non-interactive path never goes through the
            // OK button handler.
            if (bValidateDialog(ref sInitError, false) == false)
            {
                CSYS.Abort(sInitError);
            }

            CSYS.Progress(1);

            // 1. Load the rock codes
            CTPAT hTPAT = CTPAT.Create();
            hTPAT.LoadCSV(m_fileEditControlRockCodeFile.strFilePath());

            // Parameters
            double cellsizeXY = m_EditReal_CellSizeXY.dGetValue();
            double compgap = m_editRealControl_Gap.dGetValue();
            double ncr = m_editRealControl_NCRadius.dGetValue();

            // -1e+32 is the edit's default value, so an untouched cell size is computed from the
            // selected holes' extent. If that computation fails, -1.0 is passed on.
            if (cellsizeXY == -1e+32)
                cellsizeXY = dCalculateDefaultCellSize();

            // Any value other than 1 becomes 0, minimum curvature. A non-numeric value makes
            // int.Parse throw.
            int gridding_method = int.Parse(m_comboBoxControl_GriddingMethod.strGetValue());
            if (gridding_method != 1) gridding_method = 0;

            int retain_grids = 0;
            if (m_checkBoxControl_RetainGrids.CheckState == CheckState.Checked)
                retain_grids = 1;

            // The registry is filled only for minimum curvature; natural-neighbour TIN receives it
            // empty.
            CREG hGridParams = CREG.Create(64);
            if (gridding_method == 0)
                RangridREG(hGridParams);

            // Build the voxel
            // Select the docked map and lock it
            string outVox = m_fileEditControl_Voxel.strFilePath();
            try
            {
                // Maps stay locked while the existing voxel is unloaded and regridded. The finally
                // block unlocks them even when gridding throws.
                Utils.LockLoadedMaps();

                // Unload the voxel if it's already loaded
                Utils.UnLoadVoxel(outVox);

                // Run the method!
                m_hDH.LithoGrid3D(m_comboBoxControl_Chan.strGetName(), hTPAT, outVox,
                                  cellsizeXY, compgap, ncr, gridding_method, hGridParams, retain_grids);

            }
            finally
            {
                Utils.UnLockLoadedMaps();
            }

            // Progress is switched off only when gridding succeeds; on an exception this line is
            // skipped.
            CSYS.Progress(0);

            // display new voxel
            Utils.DisplayNewVoxel(outVox);
        }

        #endregion

        private void m_btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                // Setting DialogResult to None keeps the dialog open so the user can correct the
                // inputs.
                if (bValidateDialog() == false)
                {
                    DialogResult = DialogResult.None;
                    return;
                }

                // sync all changes to persistent store here
                ini.SyncDiskToMatchCurrentControls();
            }
            catch (Exception ex)
            {
                if (ex.Message.Length > 0)
                    MessageBox.Show(ex.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);

                // After any error message is shown, the GX error state is cleared and the dialog
                // stays open.
                CSYS.iClearErrAP();

                DialogResult = DialogResult.None;

                return;
            }

            return;
        }


        /// <summary>
        /// Fills a registry with the minimum curvature gridding parameters.
        /// </summary>
        /// <param name="hREG">The registry to use.</param>
        private void RangridREG(CREG hREG)
        {
            // Only BKD, SRD and TI come from the dialog; every other key is written with a fixed
            // value.
            hREG.Set("LOGZ", "0");
            hREG.SetReal("IDSF", -1e+32);

            hREG.SetReal("BKD", m_editRealControl_BKD.dGetValue());
            hREG.SetReal("SRD", m_editRealControl_SRD.dGetValue());
            hREG.SetInt("IWT", -2147483647);
            hREG.SetInt("EDGCLP", -2147483647);
            hREG.SetReal("WTSLP", 0.0);
            hREG.SetReal("TOL", -1e+32);
            hREG.SetReal("PASTOL", -1e+32);
            hREG.SetInt("ITRMAX", -2147483647);
            hREG.SetReal("TI", m_editRealControl_Tension.dGetValue());
            hREG.Set("ICGR", "16");
        }

        /// <summary>
        /// Computes the 3D extent of the selected holes and passes it to CVOX.rComputeCellSize. On
        /// an exception it shows the message and returns -1.0.
        /// </summary>
        private double dCalculateDefaultCellSize()
        {
            try
            {
                double minx = 0, miny = 0, minz = 0;
                double maxx = 0, maxy = 0, maxz = 0;

                m_hDH.ComputeSelExtent(ref minx, ref maxx,
                                       ref miny, ref maxy,
                                       ref minz, ref maxz);

                return CVOX.rComputeCellSize(minx, miny, minz, maxx, maxy, maxz);
            }
            catch (Exception e)
            {
                if (e.Message.Length > 0)
                    MessageBox.Show(e.Message, _("3D Gridding"), MessageBoxButtons.OK, MessageBoxIcon.Error);

                return -1.0;
            }
        }

        // automatically calculates the default cell size from the object extent
        private void AutoCellSize(object sender, EventArgs e)
        {
            // Handler for the button on the cell size edit; it overwrites any typed value.
            m_EditReal_CellSizeXY.SetValue(dCalculateDefaultCellSize());
        }

        /// <summary>
        /// Renames the output voxel after the chosen channel while keeping the current path's
        /// volume, folder and extension. For example, channel "LITH [m]" with output
        /// folder/old.ixritra_voxel becomes folder/LITH.ixritra_voxel.
        /// </summary>
        private void m_comboBoxControl_Chan_SelectedValueChanged(object sender, EventArgs e)
        {
            // Attempt to make the Output voxel name identical to the Drill Hole channel
            string sChannelName = m_comboBoxControl_Chan.strGetName();
            if (sChannelName.Length > 0)
            {
                string sVoxPath = m_fileEditControl_Voxel.strFilePath();

                string sVolume = string.Empty;
                string sFolder = string.Empty;
                string sExt = string.Empty;

                CSTR.IFileNamePart(sVoxPath, ref sVolume, 3);	// Volume
                CSTR.IFileNamePart(sVoxPath, ref sFolder, 2);   // Folder
                CSTR.IFileNamePart(sVoxPath, ref sExt, 1);    // Extension

                int iIndex = sChannelName.IndexOf(" [");
                // Requiring the index to be greater than 0 means a name that starts with " [" is
                // kept whole.
                if (iIndex > 0)
                {
                    sChannelName = sChannelName.Substring(0, iIndex);
                }

                string sName = sChannelName;
                // Falls back to the ixritra_voxel extension when the current path has none.
                if (sExt.Length == 0)
                   sExt = "ixritra_voxel";

                CSTR.IFileCombineParts(sVolume, sFolder, sName, sExt, "", ref sVoxPath);
                m_fileEditControl_Voxel.SetFilePath(sVoxPath);
            }
        }

        private void m_comboBoxControl_GriddingMethod_SelectedValueChanged(object sender, EventArgs e)
        {
            string sSel = m_comboBoxControl_GriddingMethod.strGetName();
            // Compares against the translated item text. For TIN the option group is disabled and
            // its edits are hidden, because those values are read only by RangridREG.
            if (sSel.Equals(_("natural-neighbour TIN")))
            {
                m_groupBoxControlGriddingOptions.Enabled = false;
                m_editRealControl_BKD.Visible = false;
                m_editRealControl_SRD.Visible = false;
                m_editRealControl_Tension.Visible = false;
            }
            else
            {
                m_groupBoxControlGriddingOptions.Enabled = true;
                m_editRealControl_BKD.Visible = true;
                m_editRealControl_SRD.Visible = true;
                m_editRealControl_Tension.Visible = true;
            }
        }
    }
}
