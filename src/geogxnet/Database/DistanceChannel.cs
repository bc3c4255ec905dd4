using System;
using System.Windows.Forms;
using Ixritra.GX.Controls;
using Ixritra.GX.Controls.Helpers;
using GeoEngine.Core.GXNet;
using Ixritra.Desktop.GXNet;

namespace Ixritra.GX.Database
{
    /// <summary>
    /// Distance channel form.
    /// </summary>
    [Translation("core", "GX/Database")]
    public partial class DistanceChannel : BaseForm
    {
        /// <summary>
        /// DistanceChannel constructor
        /// </summary>
        public DistanceChannel()
        {
            InitializeComponent();
        }

        /// <summary>
        /// DistanceChannel constructor
        /// </summary>
        /// <param name="pGeo"></param>
        public DistanceChannel(IntPtr pGeo)
            : base(pGeo)
        {
            InitializeComponent();
        }

        /// <summary cref="IDisposable.Dispose" />
        protected override void Dispose(bool disposing)
        {
            // free up the locks
            if (hDB != null)
            {
                // hDB is set only once InitializeForm has locked the database, so a form disposed
                // before that point has nothing to release. This frees the symbol locks taken in
                // Execute and the database lock taken in InitializeForm.
                hDB.UnLockAllSymb();
                hEDB.UnLock();
            }

            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Form Initialization
        // Occurs before the form layout is done and before the configuration
        // file is read. This is an opportunity to set up the form layout if the layout 
        // sizes must be known first. This process is called only once during load.
        //
        /// <summary>Initialize form controls and parameter values. This method is 
        /// called during load time after all controls have been resized, and sizing difference have 
        /// been compensated for, but before the form and controls have been scaled for the current 
        /// fonts and high-dpi mode.</summary>
        //
        protected override void InitializeForm()
        {
            StartGrowFormDuringTranslation();
            TranslateControls();

            base.InitializeForm(); 

            using (CLST lstChan = CLST.Create(128))
            {
                hEDB = Desktop.GXNet.CEDB.Current();
                hDB = hEDB.Lock();
                hDB.ChanLST(lstChan);
                lstChan.Sort(0, 0);
                xChannel.Init(lstChan, 0);
                yChannel.Init(lstChan, 0);
                outChannel.Init(lstChan, 0);
                // The blank entry is added only after X, Y and output have been filled, so only
                // the Z list offers an empty choice, which leaves Z optional.
                lstChan.InsertItem(0, "", "");
                zChannel.Init(lstChan, 0);

                // Stored INI values must reach the controls before the calls below, because those
                // calls fill X and Y only where no value was remembered.
                ini.RefreshControls();                  // Force the ini values protectedo to the controles
                PopulateXYZChannel(xChannel, 0);        // Set to actual x
                PopulateXYZChannel(yChannel, 1);        // set to actual y 
            }

            EndGrowFormDuringTranslation();
        }

        /// <summary>
        /// Given a settings channel, forces the channels to display XYZ Channel based on the two component
        /// </summary>
        /// <param name="channel">ComboBox selector</param>
        /// <param name="component">Component of an ordered XYZ channel order</param>
        private void PopulateXYZChannel(ComboBoxControl channel, int component)
        {
            // Falls back to the database's own X (component 0) or Y (component 1) channel only
            // when the control is empty.
            if (string.IsNullOrEmpty(channel.strGetName()) )
            {
                string strChannel = string.Empty;
                hDB.IGetXYZChan(component, ref strChannel);         //Should get the X or Y (if set correctly)
                channel.SetName(strChannel);
            }
        }
        #endregion
        #region Validation
        /// <summary>
        /// Check any dependency that might have failed
        /// </summary>
        /// <param name="strINIError"></param>
        /// <param name="bUseErrorProvider"></param>
        /// <returns></returns>
        public override bool bValidateDialog(ref string strINIError, bool bUseErrorProvider)
        {
            bool bRet = true;

            if (!base.bValidateDialog(ref strINIError, bUseErrorProvider))
                bRet = false;

            // The output name is checked only when base validation has already passed, so only one
            // error is reported.
            if (bRet && CDB.iIsChanName(outChannel.strGetName()) == 0)
            {
                string strError = _("Invalid channel name");
                if (bUseErrorProvider)
                {
                    base.ControlErrorProvider.SetError(outChannel, strError);
                }

                strINIError += outChannel.FormatINIErrorString(strError);
                bRet = false;
            }

            return bRet;
        }

        #endregion 
        #region Form Execution 
        /// <summary>
        /// Runs the form
        /// </summary>
        [CGXAttribute("")]
        public void Run()
        {
            DialogResult dialogResult = DialogResult.OK;

            try
            {
                InitializeForm();

                //  Display the dialog box if we are running in interactive mode.

                if (CSYS.iInteractive() != 0)
                {
                    dialogResult = ShowDialog();
                }
                else
                {
                    // Since we are not showing a dialog box, we need to sync
                    // the disk INI file to match the current control values...

                    ini.SyncDiskToMatchCurrentControls();
                }
            }
            catch (ApplicationException ex)
            {
                // An ApplicationException with an empty message is treated as a cancel, so Execute
                // does not run.
                if (ex.Message.Length > 0)
                    CSYS.Abort (ex.Message);
                else
                    dialogResult = DialogResult.Cancel;
            }
            catch (Exception e)
            {
                CSYS.Abort (CreateGXFailureMessage(e.Message));
            }

            if (dialogResult == DialogResult.OK)
            {
                try
                {
                    Execute();
                }
                catch (Exception ex)
                {
                    if (ex.Message.Length > 0)
                        CSYS.Abort (ex.Message);
                }
            }
        }

        private void Execute()
        {
            // In the event that the values haven't been through our validation (validation only runs
            // when closing from ok criterion), we need to do a last minute validation to insure that
            // the arguments (as least for this DLL) are safe to use.
            string strIniError = string.Empty;

            // A non-interactive run never passes through the OK handler, so the checks are
            // repeated here, and any failure aborts before channels are touched.
            if (!bValidateDialog(ref strIniError, false))
            {
                CSYS.Abort(strIniError);
            }

            int iChan = -1;
            int iChan2 = -1;
            int iChan3 = -1;
            int iOutChan = -1;

            using (CLST lstLines = CLST.Create(84))
            {
                iChan = hDB.FindChan(xChannel.strGetName());
                iChan2 = hDB.FindChan(yChannel.strGetName());

                // With no Z channel, iChan3 stays -1 and is passed that way to Distance3D.
                if (!string.IsNullOrEmpty(zChannel.strGetName()))
                {
                    iChan3 = hDB.FindChan(zChannel.strGetName());
                    hDB.LockSymb(iChan3, 0, -1);
                }

                if (hDB.iExistChan(outChannel.strGetName()) == 0)
                {
                    // A new output channel is duplicated from the X channel. An existing one is
                    // locked with mode 1 instead, while the inputs use mode 0.
                    iOutChan = hDB.DupSymb(iChan, outChannel.strGetName());
                }
                else
                {
                    iOutChan = hDB.FindChan(outChannel.strGetName());
                    hDB.LockSymb(iOutChan, 1, -1);
                }

                hDB.LockSymb(iChan, 0, -1);
                hDB.LockSymb(iChan2, 0, -1);

                hDB.SelectedLineLST(lstLines);
                // The radio EnumValues (0 for line direction, 1 for Cartesian) match this flag and
                // the USE_CARTESIAN INI entry.
                int useCartesian = maintainLineDirection.Checked == true ? 0 : 1;

                int totalLines = lstLines.iSize();
                // Progress is switched on before the loop and off after it. An empty line
                // selection runs no iterations and still leaves an output channel.
                CSYS.Progress(1);

                for (int i = 0; i < totalLines; i++)
                {
                    string lineName = string.Empty;
                    int lineSymbol = -1;
                    lstLines.GtSymbItem(i, ref lineName, ref lineSymbol);
                    string strLine = string.Format(_("Processing line {0}") , lineName );
                    CSYS.ProgName(strLine, 0);
                    CSYS.ProgUpdateL(i, totalLines);

                    Desktop.GXNet.CDU.Distance3D(hDB, lineSymbol, iChan, iChan2, iChan3, useCartesian, iOutChan);

                }

                CSYS.Progress(0);


                hDB.EasyMakerSymb(iOutChan, _("Distance channel"), TranslateForm._n("DISTCHAN;"));

            }

            return;
        }
        #endregion 

        #region Form Event Handlers 
        /// <summary>
        /// Close form and save results
        /// </summary>
        private void m_btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                if (!bValidateDialog())
                {
                    // Setting None keeps the dialog open so the user can correct the input.
                    DialogResult = DialogResult.None;
                    return;
                }
                ini.SyncDiskToMatchCurrentControls();
            }
            catch (Exception ex)
            {
                if (ex.Message.Length > 0)
                    MessageBox.Show(ex.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                // Clears the pending GX error after the message is shown, so the dialog can stay
                // open for another attempt.
                CSYS.iClearErrAP();
                DialogResult = DialogResult.None;
                return;
            }
        }
        #endregion 
    }
}
