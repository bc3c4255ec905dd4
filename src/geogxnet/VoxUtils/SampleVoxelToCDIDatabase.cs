/*
 * Shows a dialog that samples a voxel file along the selected lines of the current database into
 * one output channel. Run calls InitializeForm, which locks the current database and fills the
 * channel lists. It then shows the dialog, or, when not interactive, reloads the controls from the
 * INI settings. Execute checks the voxel's Z range against the database range from
 * bCalculateDatabaseDepthRange, deletes any existing output channel, and calls SampleCDI once per
 * selected line. The hEDB/hDB lock taken in InitializeForm is held until Execute's finally block,
 * or until Dispose when Execute never ran.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Ixritra.GX.Controls;
using Ixritra.GX.Controls.Helpers;

using GeoEngine.Core.GXNet;
using Ixritra.Desktop.GXNet;

namespace Ixritra.GX.VoxUtils
{
    /// <summary>
    /// The combo boxes, the checkbox and the voxel path are read at run time through the fields
    /// declared at the end of the class; the two INI components persist them under separate groups.
    /// </summary>
    [Translation("core", "GX/Voxel")]
    public class SampleVoxelToCDIDatabase : BaseForm
    {
        #region Constructor

        /// <summary>
        /// Neither constructor touches the database; the lock and the channel lists are set up
        /// later, in InitializeForm.
        /// </summary>
        public SampleVoxelToCDIDatabase()
        {
            InitializeComponent();
        }

        public SampleVoxelToCDIDatabase(IntPtr pGeo) : base(pGeo)
        {
            InitializeComponent();
        }

        #endregion

        #region Variables

        /// <summary>
        /// Name of the output channel the user has already agreed to overwrite. bValidateDialog
        /// runs on OK and again in Execute, and this field stops the overwrite prompt from
        /// appearing twice for the same name. It is empty until the user answers Yes.
        /// </summary>
        String overwriteChan = String.Empty;
        /// <summary>
        /// hEDB is the current edited database and hDB is the lock taken from it in InitializeForm.
        /// Execute sets hDB to null once it has unlocked, which Dispose relies on.
        /// </summary>
        CEDB hEDB;
        CDB  hDB;

        #endregion

        #region Dispose

        protected override void Dispose(Boolean disposing)
        {
            // The database is unlocked here only when hDB is still set, meaning Execute's finally
            // block did not run (for example, after Cancel), and only while the database is still
            // valid and locked.
            if (hDB != null && hEDB != null && hEDB.bIsValid() && 1 == hEDB.iIsLocked())
                hEDB.UnLock();

            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Initialize Form

        protected override void InitializeForm()
        {
            // Translation growth brackets the whole setup; the finally block below ends it even
            // when a later step throws.
            StartGrowFormDuringTranslation();

            TranslateControls();

            base.InitializeForm();

            CLST lstArray = null;
            CLST lstName = null;
            try
            {
                hEDB = CEDB.Current();
                // The lock is kept past this method, because Execute and
                // bCalculateDatabaseDepthRange use hDB without relocking the database.
                hDB = hEDB.Lock();

                //  populate the depth array channel combo box with the array channels
                lstArray = CLST.Create(128);
                hDB.ArrayLST(lstArray);
                // With no array channels there is nothing to choose as the depth array, so the GX
                // aborts before any list is shown.
                if (lstArray.iSize() < 1)
                    CSYS.Abort(@_("At least one array channel for the elevation data is required."));
                comboBoxControlDepth.Init(lstArray, 0);
                iniCDI.RefreshControl(comboBoxControlDepth);

                // populate the elevation channel combo box, to allow an elevation channel to be selected (optional)
                                // add an empty row for the optional value
                lstName = CLST.Create(128);
                hDB.ChanLST(lstName);
                // The blank first row makes the elevation channel optional; an empty name later
                // means no elevation is added to the depths.
                lstName.InsertItem(0, "", "");
                comboBoxControlElevation.Init(lstName, 0);
                iniCDI.RefreshControl(comboBoxControlElevation);

                // populate the interpolation combo box
                comboBoxControlInterpolationMethod.AddItem(@_("Linear"), "L");
                comboBoxControlInterpolationMethod.AddItem(@_("Nearest"), "N");

                //  remove the depth channel from the list of output channels
                string sDepthChan = comboBoxControlDepth.strGetName();
                // The depth channel chosen at this moment is removed from lstArray before that
                // same list feeds the output combo, so the depth array is not offered as output.
                // Changing the depth selection afterwards does not rebuild the output list.
                if (sDepthChan.Length > 0)
                {
                    int iRow = lstArray.iFindItem(0, sDepthChan);
                    if (iRow != -1)
                        lstArray.DelItem(iRow);
                }

                comboBoxControlOutputChannel.Init(lstArray, 0);
                ini.RefreshControl(comboBoxControlOutputChannel);
            }
            finally
            {
                // Both lists are disposed whether or not setup succeeded.
                if (lstName != null)
                    lstName.Dispose();
                if (lstArray != null)
                    lstArray.Dispose();

                EndGrowFormDuringTranslation();
            }
        }

        #endregion

        #region Form Validation
        /// <summary>
        /// Runs the base checks first; each later check runs only while everything before it has
        /// passed. Messages are appended to strINIError, and the error provider is set only when
        /// bUseErrorProvider is true.
        /// </summary>
        public override bool bValidateDialog(ref String strINIError, bool bUseErrorProvider)
        {
            Boolean ret = true;
            
            //  Do the base class validation first
            if (!base.bValidateDialog(ref strINIError, bUseErrorProvider))
                ret = false;

            // Output channel cannot be the same as the elevation channel
            if (ret)
            {
                string sOutputChan = comboBoxControlOutputChannel.strGetName();
                string sElevationChan = comboBoxControlElevation.strGetName();
                // A case-sensitive exact match. For example, output "Res" with elevation "Res"
                // fails, while "res" against "Res" passes.
                if (sOutputChan.Equals(sElevationChan))
                {
                    ret = false;
                    String error = @_("The output channel cannot be the same as the elevation channel.");
                    if (bUseErrorProvider)
                        ControlErrorProvider.SetError(comboBoxControlOutputChannel, error);
                    strINIError += comboBoxControlOutputChannel.FormatINIErrorString(error);
                }
            }

            //  If the output channel already exists, add a warning (meant to overwrite)
            if (ret)
            {
                string sOutputChan = comboBoxControlOutputChannel.strGetName();
                // The prompt is skipped when this name was already confirmed in an earlier call.
                // Answering No fails validation, and overwriteChan keeps any previously confirmed
                // name.
                if (hDB.iExistChan(sOutputChan) == 1 && !sOutputChan.Equals(overwriteChan))
                {
                    string warning = string.Format(@_("The channel {0} already exists.\r\nDo you wish to overwrite it?"), sOutputChan);
                    DialogResult dlgResult = System.Windows.Forms.MessageBox.Show(warning, @_("Sample a Voxel"), MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Exclamation);
                    if (dlgResult == System.Windows.Forms.DialogResult.Yes)
                        overwriteChan = sOutputChan;
                    else
                    {
                        ret = false;
                        string sMsg = @_("Channel name already exists");
                        if (bUseErrorProvider)
                            ControlErrorProvider.SetError(comboBoxControlOutputChannel, sMsg);
                        strINIError += comboBoxControlOutputChannel.FormatINIErrorString(sMsg);
                    }
                }
            }

            return ret;
        }

        #endregion

        #region Run
        /// <summary>
        /// Entry point for the GX. Both setup and dialog failures are handled before Execute is
        /// attempted.
        /// </summary>
        [CGX("")]
        public void Run()
        {
            System.Windows.Forms.DialogResult dlgResult = System.Windows.Forms.DialogResult.OK;

            try
            {
                //  Initialize the form
                InitializeForm();

                //  Launch dialog
                if (CSYS.iInteractive() != 0)
                    dlgResult = ShowDialog();
                else
                {
                    // Without a dialog, the controls take their values from the stored INI groups,
                    // and dlgResult stays OK so that Execute still runs.
                    ini.RefreshControls();
                    iniCDI.RefreshControls();
                }
            }
            catch (ApplicationException exception)
            {
                // An ApplicationException with an empty message is treated as a cancel, so Execute
                // is skipped; one with text aborts with that text.
                if (exception.Message.Length > 0)
                    CSYS.Abort(exception.Message);
                else
                    dlgResult = System.Windows.Forms.DialogResult.Cancel;
            }
            
            // any other failure aborts the GX
            catch (Exception exception)
            {
                CSYS.Abort(CreateGXFailureMessage(exception.Message));
            }

            //  Execute GX
            if (dlgResult == System.Windows.Forms.DialogResult.OK)
            {
                try
                {
                    Execute();
                }
                catch (Exception ex)
                {
                    // Exceptions from Execute that have an empty message are dropped without an
                    // abort.
                    if (ex.Message.Length > 0)
                        CSYS.Abort(ex.Message);
                }
            }
        }
        #endregion

        #region Execute
        /// <summary>
        /// Execute validates again itself because the non-interactive path never goes through the
        /// OK button handler.
        /// </summary>
        private void Execute()
        {
            string sErrorMessage = String.Empty;
            if (!bValidateDialog(ref sErrorMessage, false))
                CSYS.Abort(sErrorMessage);

            int iChanX = -1;
            int iChanY = -1;
            int iChanElevation = -1;
            int iChanDepth = -1;
            CLST voiLines = null;
            CVOX voxel = null;
            String outputSymb = String.Empty;
            try
            {
                //  locate the current X and Y channels               
                iChanX = hDB.GetXYZChanSymb(0); // X channel
                iChanY = hDB.GetXYZChanSymb(1); // Y channel
                // Index 0 is the X channel and index 1 is the Y channel. A -1 from either one
                // means that axis is not set in the database, so there is nothing to position
                // samples by.
                if (iChanX == -1)
                    CSYS.Abort(@_("The current X channel was not found in the current database."));
                if (iChanY == -1)
                    CSYS.Abort(@_("The current Y channel was not found in the current database."));

                // Each channel locked here is released in the finally block, and only if its
                // symbol was obtained.
                hDB.LockSymb(iChanX, 0, -1);
                hDB.LockSymb(iChanY, 0, -1);

                string sDepthArrayChan = comboBoxControlDepth.strGetName();
                string sElevationChan = comboBoxControlElevation.strGetName();
                // "L" maps to 0. Any other value, including "N", maps to 1.
                int iInterpMethod = comboBoxControlInterpolationMethod.strGetValue().Equals("L") ? 
                    0 : 1;

                //  locate the depth channel in the database
                // iChanDepth is the channel containing the depth values
                iChanDepth = hDB.FindChan(sDepthArrayChan);
                hDB.LockSymb(iChanDepth, 0, -1);

                //  locate the elevation channel in the database (optional)
                //  iChanElevation is the channel containing the elevation datums
                bool bElevationChanCalculated = !String.IsNullOrEmpty(sElevationChan);
                if (bElevationChanCalculated)
                {
                    iChanElevation = hDB.FindChan(sElevationChan);
                    hDB.LockSymb(iChanElevation, 0, -1);
                }

                // open the voxel file
                voxel = CVOX.Create(fileEditControlVoxel.strFilePath());

                // get voxel Z limits 
                double xMin = 0;
                double yMin = 0;
                double zMin = 0;
                double xMax = 0;
                double yMax = 0;
                double zMax = 0;
                // All six limits are filled, but only zMin and zMax are used below.
                voxel.GetLimitsXYZ(ref xMin, ref yMin, ref zMin, ref xMax, ref yMax, ref zMax);
                
                // Check whether the voxel extent for Z is outside the extent for the database
                double dbMinElevation, dbMaxElevation;
                // The check is skipped when no range can be computed, which happens when no depth
                // channel is named or no selected line has data. Example: voxel Z from -500 to 0
                // and database range 10 to 200 gives 10 > 0, so the ranges do not overlap and the
                // run is cancelled.
                if (bCalculateDatabaseDepthRange(out dbMinElevation, out dbMaxElevation))
                {
                    if (dbMinElevation > zMax || dbMaxElevation < zMin)
                    {
                        string message = string.Format(@_("The range of depths in the voxel ({0} to {1})"), Math.Round(zMin, 1), Math.Round(zMax, 1));
                        message = string.Format(@_("{0}\r\nis outside the range of depths ({1} to {2})"), message, Math.Round(dbMinElevation, 1), Math.Round(dbMaxElevation, 1));
                        if (bElevationChanCalculated)
                            message = string.Format(@_("{0}\r\ncalculated using the defined depth array and elevation channels"), message);
                        else
                            message = string.Format(@_("{0}\r\ncalculated using the defined depth array channel."), message);
                        System.Windows.Forms.MessageBox.Show(message, @_("Sample Voxel to Database"), MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                        CSYS.Cancel();
                    }
                }

                // delete the output channel if it already exists
                outputSymb = comboBoxControlOutputChannel.strGetName();
                // Validation has already had the user confirm overwriting this channel, so it is
                // removed before sampling.
                if (hDB.iExistChan(outputSymb) == 1)
                {
                    int chanSymb = hDB.FindChan(outputSymb);
                    hDB.LockSymb(chanSymb, 1, -1);
                    hDB.DeleteSymb(chanSymb);
                }

                // get the selected lines and sample the voxel along each of them
                voiLines = CLST.Create(128);
                hDB.SelectedLineLST(voiLines);
                int nLines = voiLines.iSize();
                int lineSymb = -1;
                string line = String.Empty;

                // change the sign of the depths if required
                int iChangeDepthSign = checkBoxControlDepthsSign.Checked ? 1 : 0;

                // iChangeDepthSign is 1 when the checkbox is checked and is passed unchanged to
                // SampleCDI for every line. With no selected lines the loop does nothing, but the
                // output channel has already been deleted.
                CSYS.Progress(1);
                CSYS.ProgName(@_("Sampling voxel"), 1);
                for (int l = 0; l < nLines; l++)
                {
                    voiLines.GtSymbItem(l, ref line, ref lineSymb);
                    CSYS.ProgUpdateL(l, nLines);
                    voxel.SampleCDI(
                        hDB, 
                        lineSymb, 
                        iChanX, 
                        iChanY, 
                        iChanDepth, 
                        iChangeDepthSign,
                        iChanElevation,
                        iInterpMethod,
                        outputSymb);
                }
            }
            finally
            {
                if(voxel != null)
                    voxel.Dispose();
                if(voiLines != null)
                    voiLines.Dispose();

                // The channel locks are released first, then the database lock. hDB is set to null
                // so that Dispose does not unlock again, and LoadChan runs only after unlocking
                // and only if an output name was read.
                if (hDB != null)
                {
                    if (iChanX != -1)
                        hDB.UnLockSymb(iChanX);
                    if (iChanY != -1)
                        hDB.UnLockSymb(iChanY);
                    if (iChanDepth != -1)
                        hDB.UnLockSymb(iChanDepth);
                    if (iChanElevation != -1)
                        hDB.UnLockSymb(iChanElevation);
                    hEDB.UnLock();
                    hDB = null;
                    if (outputSymb.Length > 0)
                        hEDB.LoadChan(outputSymb);
                }
            }
        }

        //  Calculates the range of elevations covered by the first and last elements of the depth array
        //  over the selected lines. When an elevation channel is defined, it is added to the depths.
        bool bCalculateDatabaseDepthRange(out double dataMinElevation, out double dataMaxElevation)
        {
            string sDepthChan = comboBoxControlDepth.strGetName();
            string sElevationChan = comboBoxControlElevation.strGetName();
            bool bDepthChanDirectionReversed = checkBoxControlDepthsSign.Checked;
            int iChanDepth = -1;
            int iChanElevation = -1;
            CVA voiDepth = null;
            CVV voiElevation = null;
            CVV voiELevationLine = null;
            CVV voiElevationExtents = null;
            CVV voiSum = null;
            CLST voiLines = null;
            string lineName = string.Empty;
            int lineSymb = -1;
            // Sentinel starting values: any real range replaces them. The return test checks
            // whether the minimum is still 1e32; Math.Floor(1e32) is still 1e32, so a run where no
            // line contributes returns false.
            dataMinElevation = 1e32; 
            dataMaxElevation = -9e31;
            try
            {
                // An empty depth name returns false at once. The finally block still runs, with
                // nothing locked to release.
                if (sDepthChan.Length == 0)
                    return false;

                // get the depth channel symbol and lock it
                iChanDepth = hDB.FindChan(sDepthChan);
                bool bUsingElevationChan = false;
                if (sElevationChan.Length > 0)
                {
                    iChanElevation = hDB.FindChan(sElevationChan);
                    bUsingElevationChan = true;
                }
                hDB.LockSymb(iChanDepth, 0, -1);
                if (bUsingElevationChan)
                    hDB.LockSymb(iChanElevation, 0, -1);

                // get array size of depth channel
                int arraySize = hDB.iGetChanArraySize(iChanDepth);

                // create the vas and vvs needed to get the data
                voiDepth = CVA.CreateExt(5, 0, arraySize);
                // These buffers are reused for every line instead of being created inside the
                // loop.
                voiELevationLine = CVV.CreateExt(5, 0);    // temporary variable for line
                voiElevationExtents = CVV.CreateExt(5, 0); // used to calc min/max from
                if (bUsingElevationChan)
                {
                    voiElevation = CVV.CreateExt(5, 0);        // temporary variable for line
                    voiSum = CVV.CreateExt(5, 0);              // temporary variable for sum
                }

                // get the selected line symbols
                voiLines = CLST.Create(128);
                hDB.SelectedLineLST(voiLines);
                int nLines = voiLines.iSize();

                CSYS.ProgName(@_("Calculating depth range"), 1);

                for (int l = 0; l < nLines; l++)
                {
                    CSYS.ProgUpdateL(l, nLines);

                    //  get the line
                    voiLines.GtSymbItem(l, ref lineName, ref lineSymb);

                    // get the depth VA
                    hDB.GetChanVA(lineSymb, iChanDepth, voiDepth);
                    
                    // get the elevation VV if needed
                    if (bUsingElevationChan)
                        hDB.GetChanVV(lineSymb, iChanElevation, voiElevation);

                    int nPts = voiDepth.iLen(); // Number of Y values - could be zero!
                    // Lines with no depth values add nothing to the range.
                    if (nPts == 0)
                        continue;

                    // check the voiDepth and voiElevation are compatible lengths - they really should be
                    if (bUsingElevationChan && (voiElevation.iLength() != nPts))
                        nPts = Math.Min(nPts, voiElevation.iLength());

                    // if the depths are not flagged as reversed, change the sign of the first and last
                    // columns of the voiDepth VA, and add the elevations to them when an elevation channel is used
                    if (bUsingElevationChan || !bDepthChanDirectionReversed )
                    {
                        // The step of Math.Max(1, arraySize - 1) visits only the first and last
                        // columns. For example, arraySize 10 gives i = 0, then 9, then 18 ends the
                        // loop; arraySize 1 gives only i = 0. When the depths are reversed and no
                        // elevation channel is used, the columns are left as read.
                        for (int i = 0; i <= arraySize - 1; i += Math.Max(1, arraySize - 1))
                        {
                            voiDepth.GetVV(i, 1, voiELevationLine);                                   
                            // This flips the sign of the column's depths, so that unreversed
                            // depths point the same way as elevations.
                            if (!bDepthChanDirectionReversed)
                                voiELevationLine.Trans(0.0, -1.0);
                            if (bUsingElevationChan)
                            {
                                // Adds the elevation at each point to that point's depth. The sum
                                // replaces the column in voiDepth, so the extents below read the
                                // converted values.
                                voiELevationLine.Add(voiElevation, voiSum);
                                voiDepth.SetVV(i, 1, voiSum); 
                            }
                            else
                                voiDepth.SetVV(i, 1, voiELevationLine); 
                        }
                    }

                    // get the extents of the current array and of the current line and compare them
                    voiDepth.GetVV(0, 1, voiELevationLine);
                    // The extents vector holds the first column followed by the last column, so
                    // RangeDouble covers both ends of the depth array.
                    voiElevationExtents.Copy(voiELevationLine);
                    voiDepth.GetVV(arraySize - 1, 1, voiELevationLine);
                    voiElevationExtents.Append(voiELevationLine);
                    double minElevation = 0;
                    double maxElevation = 0;
                    voiElevationExtents.RangeDouble(ref minElevation, ref maxElevation);
                    // A line whose range comes back with a minimum of -1e32 is left out of the
                    // running range.
                    if (minElevation != -1e32)
                    { 
                        dataMinElevation = Math.Min(dataMinElevation, minElevation);
                        dataMaxElevation = Math.Max(dataMaxElevation, maxElevation);
                    }
                }

                // Widens the range to whole units. For example, 12.3 to 187.6 becomes 12 to 188.
                dataMinElevation = Math.Floor(dataMinElevation);
                dataMaxElevation = Math.Ceiling(dataMaxElevation);

                CSYS.ProgUpdate(100);
            }
            finally
            {
                // Releases only the channels that were found. The database lock from
                // InitializeForm stays in place for Execute.
                if (iChanDepth != -1)
                    hDB.UnLockSymb(iChanDepth);
                if (iChanElevation != -1)
                    hDB.UnLockSymb(iChanElevation);
                if (voiDepth != null)
                    voiDepth.Dispose();
                if(voiElevation != null)
                    voiElevation.Dispose();
                if (voiELevationLine != null)
                    voiELevationLine.Dispose();
                if (voiSum != null)
                    voiSum.Dispose();
                if (voiElevationExtents != null)
                    voiElevationExtents.Dispose();
                if (voiLines != null)
                    voiLines.Dispose();

            }
            
            // True when at least one line added to the range.
            return dataMinElevation != 1e32;
        }

        #endregion

        #region Events

        /// <summary>
        /// On failed validation, DialogResult is set to None so the dialog stays open. Only valid
        /// values are written back to both INI groups.
        /// </summary>
        private void m_btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                if (!bValidateDialog())
                {
                    this.DialogResult = System.Windows.Forms.DialogResult.None;
                    return;
                }
                ini.SyncDiskToMatchCurrentControls();
                iniCDI.SyncDiskToMatchCurrentControls();
            }
            catch (Exception err)
            {
                // Shows the exception text when there is any, clears the GX error state, and keeps
                // the dialog open.
                if (err.Message.Length > 0)
                    System.Windows.Forms.MessageBox.Show(err.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                CSYS.iClearErrAP();
                this.DialogResult = System.Windows.Forms.DialogResult.None;
            }
        }
        #endregion

        #region Form Components

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        PanelControl m_panelButtons;
        ButtonControl m_btnOK;
        ButtonControl m_btnCancel;

        private LabelControl labelControlElevation;
        private ComboBoxControl comboBoxControlElevation;
        private ComboBoxControl comboBoxControlDepth;
        private LabelControl labelControlDepth;
        private LabelControl labelControlVoxel;
        private FileEditControl fileEditControlVoxel;
        private LabelControl labelControlInterpolationMethod;
        private ComboBoxControl comboBoxControlInterpolationMethod;
        private LabelControl labelControlOutputChannel;
        /// <summary>
        /// iniCDI (group "CDI") stores the depth array channel, the elevation channel and the
        /// depth-sign flag. ini (group "SAMPLEVOXEL") stores the voxel path, the output channel and
        /// the interpolation code.
        /// </summary>
        private INI iniCDI;
        private INI ini;
        private ComboBoxControl comboBoxControlOutputChannel;
        /// <summary>
        /// Bound to NEGATIVE_DEPTHS_DOWN with a default of 1. When checked, the depths are not
        /// negated in the range check, and 1 is passed to SampleCDI.
        /// </summary>
        private CheckBoxControl checkBoxControlDepthsSign;

        // Required for Winforms Designer support
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SampleVoxelToCDIDatabase));
            Ixritra.GX.Controls.IntParameter intParamCheckBoxControlDepth = new Ixritra.GX.Controls.IntParameter();
            Ixritra.GX.Controls.StringParameter strComboBoxControlDepthChannel = new Ixritra.GX.Controls.StringParameter();
            Ixritra.GX.Controls.StringParameter strComboBoxControlElevationChannel = new Ixritra.GX.Controls.StringParameter();
            Ixritra.GX.Controls.StringParameter strFileEditControlVoxel = new Ixritra.GX.Controls.StringParameter();
            Ixritra.GX.Controls.StringParameter strComboBoxControlOutputSymbol = new Ixritra.GX.Controls.StringParameter();
            Ixritra.GX.Controls.StringParameter strComboBoxInterpolationMethod = new Ixritra.GX.Controls.StringParameter();
            this.checkBoxControlDepthsSign = new Ixritra.GX.Controls.CheckBoxControl();
            this.comboBoxControlDepth = new Ixritra.GX.Controls.ComboBoxControl();
            this.comboBoxControlElevation = new Ixritra.GX.Controls.ComboBoxControl();
            this.fileEditControlVoxel = new Ixritra.GX.Controls.FileEditControl();
            this.comboBoxControlOutputChannel = new Ixritra.GX.Controls.ComboBoxControl();
            this.comboBoxControlInterpolationMethod = new Ixritra.GX.Controls.ComboBoxControl();
            this.m_panelButtons = new Ixritra.GX.Controls.PanelControl();
            this.m_btnOK = new Ixritra.GX.Controls.ButtonControl();
            this.m_btnCancel = new Ixritra.GX.Controls.ButtonControl();
            this.labelControlElevation = new Ixritra.GX.Controls.LabelControl();
            this.labelControlDepth = new Ixritra.GX.Controls.LabelControl();
            this.labelControlVoxel = new Ixritra.GX.Controls.LabelControl();
            this.labelControlInterpolationMethod = new Ixritra.GX.Controls.LabelControl();
            this.labelControlOutputChannel = new Ixritra.GX.Controls.LabelControl();
            this.iniCDI = new Ixritra.GX.Controls.INI(this.components);
            this.ini = new Ixritra.GX.Controls.INI(this.components);
            this.m_panelButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // checkBoxControlDepthsSign
            // 
            resources.ApplyResources(this.checkBoxControlDepthsSign, "checkBoxControlDepthsSign");
            this.checkBoxControlDepthsSign.ErrorProviderBuddy = null;
            this.checkBoxControlDepthsSign.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.Right;
            this.checkBoxControlDepthsSign.Name = "checkBoxControlDepthsSign";
            this.checkBoxControlDepthsSign.RealMaximumSize = new System.Drawing.Size(0, 0);
            this.checkBoxControlDepthsSign.RealMinimumSize = new System.Drawing.Size(0, 0);
            // 
            // comboBoxControlDepth
            // 
            resources.ApplyResources(this.comboBoxControlDepth, "comboBoxControlDepth");
            this.comboBoxControlDepth.DataSource = null;
            this.comboBoxControlDepth.DefaultValue = "";
            this.comboBoxControlDepth.ErrorProviderBuddy = null;
            this.comboBoxControlDepth.Force = true;
            this.comboBoxControlDepth.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.Right;
            this.comboBoxControlDepth.Name = "comboBoxControlDepth";
            this.comboBoxControlDepth.NameOrAlias = Ixritra.GX.Controls.ListItemEnum.Name;
            this.comboBoxControlDepth.Required = true;
            // 
            // comboBoxControlElevation
            // 
            resources.ApplyResources(this.comboBoxControlElevation, "comboBoxControlElevation");
            this.comboBoxControlElevation.DataSource = null;
            this.comboBoxControlElevation.DefaultValue = "";
            this.comboBoxControlElevation.ErrorProviderBuddy = null;
            this.comboBoxControlElevation.Force = true;
            this.comboBoxControlElevation.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.Right;
            this.comboBoxControlElevation.Name = "comboBoxControlElevation";
            this.comboBoxControlElevation.NameOrAlias = Ixritra.GX.Controls.ListItemEnum.Alias;
            // 
            // fileEditControlVoxel
            // 
            resources.ApplyResources(this.fileEditControlVoxel, "fileEditControlVoxel");
            this.fileEditControlVoxel.ErrorProviderBuddy = null;
            this.fileEditControlVoxel.Filters = new Ixritra.GX.Controls.Helpers.FileFilters[] {
        Ixritra.GX.Controls.Helpers.FileFilters.Voxel};
            this.fileEditControlVoxel.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.Right;
            this.fileEditControlVoxel.Name = "fileEditControlVoxel";
            // 
            // comboBoxControlOutputChannel
            // 
            resources.ApplyResources(this.comboBoxControlOutputChannel, "comboBoxControlOutputChannel");
            this.comboBoxControlOutputChannel.DataSource = null;
            this.comboBoxControlOutputChannel.DefaultValue = "";
            this.comboBoxControlOutputChannel.ErrorProviderBuddy = null;
            this.comboBoxControlOutputChannel.Force = false;
            this.comboBoxControlOutputChannel.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.Right;
            this.comboBoxControlOutputChannel.Name = "comboBoxControlOutputChannel";
            this.comboBoxControlOutputChannel.NameOrAlias = Ixritra.GX.Controls.ListItemEnum.Name;
            this.comboBoxControlOutputChannel.Required = true;
            // 
            // comboBoxControlInterpolationMethod
            // 
            resources.ApplyResources(this.comboBoxControlInterpolationMethod, "comboBoxControlInterpolationMethod");
            this.comboBoxControlInterpolationMethod.DataSource = null;
            this.comboBoxControlInterpolationMethod.DefaultValue = "";
            this.comboBoxControlInterpolationMethod.ErrorProviderBuddy = null;
            this.comboBoxControlInterpolationMethod.Force = true;
            this.comboBoxControlInterpolationMethod.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.Right;
            this.comboBoxControlInterpolationMethod.Name = "comboBoxControlInterpolationMethod";
            this.comboBoxControlInterpolationMethod.NameOrAlias = Ixritra.GX.Controls.ListItemEnum.Alias;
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
            this.m_btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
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
            this.m_btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_btnCancel.Name = "m_btnCancel";
            this.m_btnCancel.RealMaximumSize = new System.Drawing.Size(1000, 23);
            this.m_btnCancel.RealMinimumSize = new System.Drawing.Size(20, 23);
            this.m_btnCancel.UseVisualStyleBackColor = true;
            // 
            // labelControlElevation
            // 
            this.labelControlElevation.BuddyControl = this.comboBoxControlElevation;
            resources.ApplyResources(this.labelControlElevation, "labelControlElevation");
            this.labelControlElevation.Name = "labelControlElevation";
            // 
            // labelControlDepth
            // 
            this.labelControlDepth.BuddyControl = this.comboBoxControlDepth;
            resources.ApplyResources(this.labelControlDepth, "labelControlDepth");
            this.labelControlDepth.Name = "labelControlDepth";
            // 
            // labelControlVoxel
            // 
            this.labelControlVoxel.BuddyControl = this.fileEditControlVoxel;
            resources.ApplyResources(this.labelControlVoxel, "labelControlVoxel");
            this.labelControlVoxel.Name = "labelControlVoxel";
            // 
            // labelControlInterpolationMethod
            // 
            this.labelControlInterpolationMethod.BuddyControl = this.comboBoxControlInterpolationMethod;
            resources.ApplyResources(this.labelControlInterpolationMethod, "labelControlInterpolationMethod");
            this.labelControlInterpolationMethod.Name = "labelControlInterpolationMethod";
            // 
            // labelControlOutputChannel
            // 
            this.labelControlOutputChannel.BuddyControl = this.comboBoxControlOutputChannel;
            resources.ApplyResources(this.labelControlOutputChannel, "labelControlOutputChannel");
            this.labelControlOutputChannel.Name = "labelControlOutputChannel";
            // 
            // iniCDI
            // 
            this.iniCDI.ContainerControl = this;
            this.iniCDI.GroupName = "CDI";
            this.iniCDI.GSColorParameters = new Ixritra.GX.Controls.GSColorParameter[0];
            intParamCheckBoxControlDepth.BuddyControl = this.checkBoxControlDepthsSign;
            intParamCheckBoxControlDepth.DefaultValue = 1;
            intParamCheckBoxControlDepth.HelpDescription = "(none)";
            intParamCheckBoxControlDepth.Name = "NEGATIVE_DEPTHS_DOWN";
            this.iniCDI.IntParameters = new Ixritra.GX.Controls.IntParameter[] {
        intParamCheckBoxControlDepth};
            this.iniCDI.RealParameters = new Ixritra.GX.Controls.RealParameter[0];
            strComboBoxControlDepthChannel.BuddyControl = this.comboBoxControlDepth;
            strComboBoxControlDepthChannel.DefaultValue = "Depth";
            strComboBoxControlDepthChannel.HelpDescription = "(none)";
            strComboBoxControlDepthChannel.Name = "DEPTH_ARRAY_CHAN";
            strComboBoxControlElevationChannel.BuddyControl = this.comboBoxControlElevation;
            strComboBoxControlElevationChannel.DefaultValue = "Elevation";
            strComboBoxControlElevationChannel.HelpDescription = "(none)";
            strComboBoxControlElevationChannel.Name = "ELEVATION_CHAN";
            this.iniCDI.StringParameters = new Ixritra.GX.Controls.StringParameter[] {
        strComboBoxControlDepthChannel,
        strComboBoxControlElevationChannel};
            // 
            // ini
            // 
            this.ini.ContainerControl = this;
            this.ini.GroupName = "SAMPLEVOXEL";
            this.ini.GSColorParameters = new Ixritra.GX.Controls.GSColorParameter[0];
            this.ini.IntParameters = new Ixritra.GX.Controls.IntParameter[0];
            this.ini.RealParameters = new Ixritra.GX.Controls.RealParameter[0];
            strFileEditControlVoxel.BuddyControl = this.fileEditControlVoxel;
            strFileEditControlVoxel.DefaultValue = "";
            strFileEditControlVoxel.HelpDescription = "(none)";
            strFileEditControlVoxel.Name = "VOXEL";
            strComboBoxControlOutputSymbol.BuddyControl = this.comboBoxControlOutputChannel;
            strComboBoxControlOutputSymbol.DefaultValue = "";
            strComboBoxControlOutputSymbol.HelpDescription = "(none)";
            strComboBoxControlOutputSymbol.Name = "OUTPUT_CHANNEL";
            strComboBoxInterpolationMethod.BuddyControl = this.comboBoxControlInterpolationMethod;
            strComboBoxInterpolationMethod.DefaultValue = "L";
            strComboBoxInterpolationMethod.HelpDescription = "(none)";
            strComboBoxInterpolationMethod.Name = "INTERP_METHOD";
            this.ini.StringParameters = new Ixritra.GX.Controls.StringParameter[] {
        strFileEditControlVoxel,
        strComboBoxControlOutputSymbol,
        strComboBoxInterpolationMethod};
            // 
            // SampleVoxelToCDIDatabase
            // 
            this.AcceptButton = this.m_btnOK;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.m_btnCancel;
            this.Controls.Add(this.checkBoxControlDepthsSign);
            this.Controls.Add(this.comboBoxControlOutputChannel);
            this.Controls.Add(this.labelControlOutputChannel);
            this.Controls.Add(this.labelControlInterpolationMethod);
            this.Controls.Add(this.comboBoxControlInterpolationMethod);
            this.Controls.Add(this.labelControlVoxel);
            this.Controls.Add(this.fileEditControlVoxel);
            this.Controls.Add(this.labelControlElevation);
            this.Controls.Add(this.comboBoxControlElevation);
            this.Controls.Add(this.comboBoxControlDepth);
            this.Controls.Add(this.labelControlDepth);
            this.Controls.Add(this.m_panelButtons);
            this.HelpTopicID = "geogxnet.Ixritra_GX_VoxUtils_SampleVoxelToCDIDatabase";
            this.Name = "SampleVoxelToCDIDatabase";
            this.m_panelButtons.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
