/*
 * Shows a dialog for three real offsets (along, across and vertical), which are kept through an
 * INI group, and then writes offset-corrected copies of the database's current X, Y and Z channels
 * for every selected line. Run calls InitializeForm, which locks the current database and aborts
 * unless all three current channels exist and none of their names contains the translated "offset"
 * text. When the dialog returns OK, or when running non-interactively, Execute creates "_offset"
 * channels, fills them line by line through CVVU.OffsetCorrectXYZ, and makes them the current
 * channels. The db and edb fields carry the lock between these calls, and whichever finally block
 * runs first releases it and nulls db so the other skips unlocking.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Ixritra.GX.Controls;
using Ixritra.GX.Controls.Helpers;
using GeoEngine.Core.GXNet;
using Ixritra.Desktop.GXNet;

namespace Ixritra.GX.Gravity
{
    /// <summary>
    /// Applies along, across and vertical offset corrections to the current X, Y and Z channels
    /// </summary>
    [Translation("gravity", "GX")]
    public class OffsetCorrection : BaseForm
    {
        #region Constants

        /// <summary>
        /// Values passed to or compared with the engine API; NoSymbol is the value GetXYZChanSymb
        /// returns when a current channel is not set, and it also seeds the line symbol in the
        /// loop.
        /// </summary>
        private const int NoSymbol = -1;
        private const int LockReadOnly = 0;
        private const int LockReadWrite = 1;
        private const int WaitInfinity = -1;
        private const int SymbolTypeChannel = 2;
        private const int SymbolOwner = 1;
        private const int SymbolCategoryDouble = 5;
        private const int RealType = 1;
        private const int NoElements = 0;
        private const int ProgressNoReset = 0;
        private const int StopRequested = 1;
        /// <summary>
        /// Passed to OffsetCorrectXYZ as its dummy argument; the designer uses the same value as
        /// the initial Value of the three edit controls.
        /// </summary>
        private const double Dummy = -1E+32;

        #endregion Constants

        #region Protected Fields

        /// <summary>
        /// The current Ixritra Engine database
        /// </summary>
        protected CEDB edb;

        /// <summary>
        /// The Ixritra Engine database currently being processed
        /// </summary>
        protected CDB db;

        #endregion Protected Fields

        #region Private Fields

        private System.ComponentModel.IContainer components;
        private Ixritra.GX.Controls.PanelControl m_panelButtons;
        private Ixritra.GX.Controls.ButtonControl m_btnOK;
        private Ixritra.GX.Controls.ButtonControl m_btnCancel;
        /// <summary>
        /// Holds the OFFSET_ALONG, OFFSET_ACROSS and OFFSET_VERTICAL real parameters (default 0)
        /// bound to the three edit controls under group GRAVITY_OFFSET_CORRECTION; it is refreshed
        /// in InitializeForm and written to disk on OK.
        /// </summary>
        private Ixritra.GX.Controls.INI ini;
        /// <summary>
        /// Its value becomes offsetSurvey in Execute, while offsetAcrossDirection becomes offsetTie
        /// and offsetVertical becomes offsetVert.
        /// </summary>
        private Ixritra.GX.Controls.EditRealControl offsetInDirection;
        private Ixritra.GX.Controls.LabelControl labelControl3;
        private Ixritra.GX.Controls.EditRealControl offsetVertical;
        private Ixritra.GX.Controls.LabelControl labelControl2;
        private Ixritra.GX.Controls.EditRealControl offsetAcrossDirection;
        private Ixritra.GX.Controls.LabelControl labelControl1;

        #endregion Private Fields

        #region Constructors

        /// <summary>
        /// Constructor required by Windows Forms Designer.
        /// </summary>
        public OffsetCorrection()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Constructor required for presentation.
        /// </summary>
        /// <param name="pGeo">OG_IxritraForm pointer</param>
        public OffsetCorrection(IntPtr pGeo)
            : base(pGeo)
        {
            // Passes the host pointer to BaseForm before the controls are built.
            InitializeComponent();
        }

        #endregion Constructors

        #region Methods

        #region Protected Methods

        /// <summary>
        /// Implements <see cref="BaseForm.Dispose(bool)"/>.
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // Owned components are released only on an explicit dispose, but the base class is
            // always disposed.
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
        /// Implements <see cref="BaseForm.InitializeForm"/>
        /// </summary>
        protected override void InitializeForm()
        {
            // Paired with EndGrowFormDuringTranslation at the end of this method, so the form can
            // grow while control text is translated.
            StartGrowFormDuringTranslation();
            TranslateControls();

            edb = CEDB.Current();
            // The lock taken here stays held after this method returns and is released by the
            // finally block in Execute or in Run.
            this.db = edb.Lock();

            // Indexes 0, 1 and 2 select the current X, Y and Z channels; if any one is unset the
            // GX aborts before the dialog appears.
            if ((this.db.GetXYZChanSymb(0) == NoSymbol) || (this.db.GetXYZChanSymb(1) == NoSymbol) || (this.db.GetXYZChanSymb(2) == NoSymbol))
                CSYS.Abort(_("This GX requires a database with current X, Y and Z channels defined."));

            string channelX = string.Empty, channelY = string.Empty, channelZ = string.Empty;

            this.db.IGetXYZChan(0, ref channelX);
            this.db.IGetXYZChan(1, ref channelY);
            this.db.IGetXYZChan(2, ref channelZ);

            // Rejects channels this GX has already produced, so running it again cannot give names
            // like "X_offset_offset"; any name containing the text anywhere, such as "Xoffset2",
            // is rejected as well.
            if (channelX.Contains(_("offset")) || channelY.Contains(_("offset")) || channelZ.Contains(_("offset")))
                CSYS.Abort(_("The current X, Y and Z channels must not already be offset-corrected channels."));

            // Loads the saved parameter values into the edit controls before the base form
            // finishes initializing.
            ini.RefreshControls();
            base.InitializeForm();
            EndGrowFormDuringTranslation();
        }

        /// <summary>
        /// Forces INI Controls to re-validate
        /// </summary>
        /// <param name="strINIError">Required if bUseErrorProvider = false</param>
        /// <param name="bUseErrorProvider">
        /// true if user interface errors should show in the error provider,
        /// false if they should be in a string
        /// </param>
        /// <returns></returns>
        public override bool bValidateDialog(ref string strINIError, bool bUseErrorProvider)
        {
            // Only the base INI validation decides the result; this override adds no checks of its
            // own.
            bool returnValue = true;

            if (!base.bValidateDialog(ref strINIError, bUseErrorProvider))
            {
                returnValue = false;
            }

            return returnValue;
        }
        #endregion Protected Methods

        #region Public Methods

        /// <summary>
        /// Run the GX.
        /// </summary>
        [CGXAttribute("")]
        public void Run()
        {
            // Starts as OK so that a non-interactive run, which shows no dialog, still goes on to
            // Execute.
            DialogResult dlgResult = DialogResult.OK;

            try
            {
                try
                {
                    this.InitializeForm();

                    if (CSYS.iInteractive() != 0)
                    {
                        dlgResult = ShowDialog();
                    }
                }

                catch (ApplicationException appExc)
                {
                    // An ApplicationException with an empty message is treated as a cancel, so
                    // Execute is skipped and nothing is reported.
                    if (appExc.Message.Length > 0)
                    {
                        CSYS.Abort(appExc.Message);
                    }
                    else
                    {
                        dlgResult = DialogResult.Cancel;
                    }
                }

                catch (Exception exc)
                {
                    // Any other failure during setup is wrapped by CreateGXFailureMessage before
                    // aborting.
                    CSYS.Abort(CreateGXFailureMessage(exc.Message));
                }

                if (dlgResult == DialogResult.OK)
                {
                    try
                    {
                        Execute();
                    }

                    catch (Exception exc)
                    {
                        // Exceptions from Execute with an empty message end the run without any
                        // message.
                        if (exc.Message.Length > 0)
                        {
                            CSYS.Abort(exc.Message);
                        }
                    }
                }
            }
            finally
            {
                // Still set only when Execute did not run or failed before its own finally block
                // released the lock, for example on a validation abort.
                if (this.db != null)
                {
                    this.db.UnLockAllSymb();
                    this.edb.UnLock();
                    this.db = null;
                }
            }
        }

        /// <summary>
        /// Reads the three current channels for each selected line, writes the corrected values to
        /// new "_offset" channels, and then switches the current X, Y and Z to those channels.
        /// </summary>
        private void Execute()
        {
            string validationError = string.Empty;
            // Validates with the error text returned in a string, because the dialog may not have
            // been shown.
            if (!bValidateDialog(ref validationError, false))
                CSYS.Abort(validationError);

            int symbolX = this.db.GetXYZChanSymb(0);
            int symbolY = this.db.GetXYZChanSymb(1);
            int symbolZ = this.db.GetXYZChanSymb(2);

            // The source channels are only read, so a read-only lock is enough; WaitInfinity waits
            // for the lock however long it takes.
            this.db.LockSymb(symbolX, LockReadOnly, WaitInfinity);
            this.db.LockSymb(symbolY, LockReadOnly, WaitInfinity);
            this.db.LockSymb(symbolZ, LockReadOnly, WaitInfinity);

            string channelX = string.Empty, channelY = string.Empty, channelZ = string.Empty;

            this.db.IGetXYZChan(0, ref channelX);
            this.db.IGetXYZChan(1, ref channelY);
            this.db.IGetXYZChan(2, ref channelZ);

            // For example, a current X channel named "X" produces "X_offset", using the translated
            // format string.
            channelX = string.Format(_("{0}_offset"), channelX);
            channelY = string.Format(_("{0}_offset"), channelY);
            channelZ = string.Format(_("{0}_offset"), channelZ);

            int symbXRet = this.db.CreateSymb(channelX, SymbolTypeChannel, SymbolOwner, SymbolCategoryDouble);
            int symbYRet = this.db.CreateSymb(channelY, SymbolTypeChannel, SymbolOwner, SymbolCategoryDouble);
            int symbZRet = this.db.CreateSymb(channelZ, SymbolTypeChannel, SymbolOwner, SymbolCategoryDouble);

            // The output channels need read-write locks because PutChanVV writes every line into
            // them.
            this.db.LockSymb(symbXRet, LockReadWrite, WaitInfinity);
            this.db.LockSymb(symbYRet, LockReadWrite, WaitInfinity);
            this.db.LockSymb(symbZRet, LockReadWrite, WaitInfinity);

            // The offsets are read once and the same three values are applied to every line.
            double offsetSurvey = offsetInDirection.dGetValue();
            double offsetTie = offsetAcrossDirection.dGetValue();
            double offsetVert = offsetVertical.dGetValue();

            try
            {
                // The list and the six VV buffers are created once and reused for each line inside
                // the loop.
                using (CLST lstSel = CLST.Create(128))
                {
                    using (CVV vvX = CVV.Create(RealType, NoElements))
                    {
                        using (CVV vvY = CVV.Create(RealType, NoElements))
                        {
                            using (CVV vvZ = CVV.Create(RealType, NoElements))
                            {
                                using (CVV vvXRet = CVV.Create(RealType, NoElements))
                                {
                                    using (CVV vvYRet = CVV.Create(RealType, NoElements))
                                    {
                                        using (CVV vvZRet = CVV.Create(RealType, NoElements))
                                        {
                                            // With no lines selected the loop does nothing, yet
                                            // the new channels are still given makers and made
                                            // current.
                                            this.db.SelectedLineLST(lstSel);

                                            for (int i = 0, iSize = lstSel.iSize(); i < iSize; i++)
                                            {
                                                string lineName = string.Empty;
                                                int symbLine = NoSymbol;

                                                lstSel.GtSymbItem(i, ref lineName, ref symbLine);

                                                CSYS.ProgName(string.Format(_("Processing line; {0}"), lineName), ProgressNoReset);
                                                // Progress is reported before the line is processed,
                                                // so with ten lines the first update is 0 of 10.
                                                CSYS.ProgUpdateL(i, iSize);

                                                // Checked once per line, so a stop request takes
                                                // effect between lines and never partway through
                                                // one.
                                                if (CSYS.iCheckStop() == StopRequested)
                                                {
                                                    CSYS.Cancel();
                                                }

                                                this.db.GetChanVV(symbLine, symbolX, vvX);
                                                this.db.GetChanVV(symbLine, symbolY, vvY);
                                                this.db.GetChanVV(symbLine, symbolZ, vvZ);

                                                // Y and Z are refidded to match vvX so that all
                                                // three arrays line up element by element before the
                                                // correction is applied.
                                                vvY.ReFidVV(vvX);
                                                vvZ.ReFidVV(vvX);

                                                // Returns the offset corrected X, Y and Z values
                                                CVVU.OffsetCorrectXYZ(vvX, vvY, vvZ,
                                                    offsetSurvey,
                                                    offsetTie,
                                                    offsetVert,
                                                    Dummy,
                                                    vvXRet,
                                                    vvYRet,
                                                    vvZRet);

                                                // The corrected arrays are written to the same line
                                                // in the new channels.
                                                this.db.PutChanVV(symbLine, symbXRet, vvXRet);
                                                this.db.PutChanVV(symbLine, symbYRet, vvYRet);
                                                this.db.PutChanVV(symbLine, symbZRet, vvZRet);
                                            }

                                            // Each new channel gets a maker that uses the same
                                            // group name as the dialog's INI component.
                                            this.db.EasyMakerSymb(symbXRet, _("Gravity offset correction"), TranslateForm._n("GRAVITY_OFFSET_CORRECTION;"));
                                            this.db.EasyMakerSymb(symbYRet, _("Gravity offset correction"), TranslateForm._n("GRAVITY_OFFSET_CORRECTION;"));
                                            this.db.EasyMakerSymb(symbZRet, _("Gravity offset correction"), TranslateForm._n("GRAVITY_OFFSET_CORRECTION;"));
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            finally
            {
                // This also runs after a stop or error inside the loop, so the "_offset" channels
                // become current even when only some lines were processed.
                if (this.db != null)
                {
                    // The new names are set as current while the database is still locked.
                    this.db.SetXYZChan(0, channelX);
                    this.db.SetXYZChan(1, channelY);
                    this.db.SetXYZChan(2, channelZ);

                    // Nulling db here is what makes the finally block in Run skip a second unlock.
                    this.db.UnLockAllSymb();
                    this.edb.UnLock();
                    this.db = null;

                    // The new channels are loaded through edb only after the database lock has
                    // been released.
                    this.edb.LoadChan(channelX);
                    this.edb.LoadChan(channelY);
                    this.edb.LoadChan(channelZ);
                }
            }
        }

        #endregion Public Methods

        #endregion Methods

        #region Events

        /// <summary>
        /// The OK button's DialogResult would close the form, so a failed validation resets it to
        /// None to keep the dialog open.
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

                // The validated values are saved to disk so that the next run starts with them.
                ini.SyncDiskToMatchCurrentControls();
            }

            catch (Exception exc)
            {
                if (exc.Message.Length > 0)
                {
                    MessageBox.Show(exc.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }

                // After an error is shown, the error state is cleared and the dialog stays open so
                // the values can be corrected.
                CSYS.iClearErrAP();
                DialogResult = DialogResult.None;
            }
        }

        #endregion Events

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OffsetCorrection));
            Ixritra.GX.Controls.RealParameter OFFSET_ALONGParameter = new Ixritra.GX.Controls.RealParameter();
            Ixritra.GX.Controls.RealParameter OFFSET_ACROSSParameter = new Ixritra.GX.Controls.RealParameter();
            Ixritra.GX.Controls.RealParameter OFFSET_VERTICALParameter = new Ixritra.GX.Controls.RealParameter();
            this.m_panelButtons = new Ixritra.GX.Controls.PanelControl();
            this.m_btnOK = new Ixritra.GX.Controls.ButtonControl();
            this.m_btnCancel = new Ixritra.GX.Controls.ButtonControl();
            this.ini = new Ixritra.GX.Controls.INI(this.components);
            this.offsetInDirection = new Ixritra.GX.Controls.EditRealControl();
            this.labelControl1 = new Ixritra.GX.Controls.LabelControl();
            this.labelControl2 = new Ixritra.GX.Controls.LabelControl();
            this.offsetAcrossDirection = new Ixritra.GX.Controls.EditRealControl();
            this.labelControl3 = new Ixritra.GX.Controls.LabelControl();
            this.offsetVertical = new Ixritra.GX.Controls.EditRealControl();
            this.m_panelButtons.SuspendLayout();
            this.SuspendLayout();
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
            // ini
            // 
            this.ini.ContainerControl = this;
            this.ini.GroupName = "GRAVITY_OFFSET_CORRECTION";
            this.ini.GSColorParameters = new Ixritra.GX.Controls.GSColorParameter[0];
            this.ini.IntParameters = new Ixritra.GX.Controls.IntParameter[0];
            OFFSET_ALONGParameter.BuddyControl = this.offsetInDirection;
            OFFSET_ALONGParameter.DefaultValue = 0;
            OFFSET_ALONGParameter.HelpDescription = "(none)";
            OFFSET_ALONGParameter.Name = "OFFSET_ALONG";
            OFFSET_ACROSSParameter.BuddyControl = this.offsetAcrossDirection;
            OFFSET_ACROSSParameter.DefaultValue = 0;
            OFFSET_ACROSSParameter.HelpDescription = "(none)";
            OFFSET_ACROSSParameter.Name = "OFFSET_ACROSS";
            OFFSET_VERTICALParameter.BuddyControl = this.offsetVertical;
            OFFSET_VERTICALParameter.DefaultValue = 0;
            OFFSET_VERTICALParameter.HelpDescription = "(none)";
            OFFSET_VERTICALParameter.Name = "OFFSET_VERTICAL";
            this.ini.RealParameters = new Ixritra.GX.Controls.RealParameter[] {
        OFFSET_ALONGParameter,
        OFFSET_ACROSSParameter,
        OFFSET_VERTICALParameter};
            this.ini.StringParameters = new Ixritra.GX.Controls.StringParameter[0];
            // 
            // offsetInDirection
            // 
            this.offsetInDirection.ErrorProviderBuddy = null;
            resources.ApplyResources(this.offsetInDirection, "offsetInDirection");
            this.offsetInDirection.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.LeftMostMoveRight;
            this.offsetInDirection.INIComponent = null;
            this.offsetInDirection.MaximumLength = 32767;
            this.offsetInDirection.Name = "offsetInDirection";
            this.offsetInDirection.Value = -1E+32;
            // 
            // labelControl1
            // 
            this.labelControl1.BuddyControl = this.offsetInDirection;
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.Name = "labelControl1";
            // 
            // labelControl2
            // 
            this.labelControl2.BuddyControl = this.offsetAcrossDirection;
            resources.ApplyResources(this.labelControl2, "labelControl2");
            this.labelControl2.Name = "labelControl2";
            // 
            // offsetAcrossDirection
            // 
            this.offsetAcrossDirection.ErrorProviderBuddy = null;
            resources.ApplyResources(this.offsetAcrossDirection, "offsetAcrossDirection");
            this.offsetAcrossDirection.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.LeftMostMoveRight;
            this.offsetAcrossDirection.INIComponent = null;
            this.offsetAcrossDirection.MaximumLength = 32767;
            this.offsetAcrossDirection.Name = "offsetAcrossDirection";
            this.offsetAcrossDirection.Value = -1E+32;
            // 
            // labelControl3
            // 
            this.labelControl3.BuddyControl = this.offsetVertical;
            resources.ApplyResources(this.labelControl3, "labelControl3");
            this.labelControl3.Name = "labelControl3";
            // 
            // offsetVertical
            // 
            this.offsetVertical.ErrorProviderBuddy = null;
            resources.ApplyResources(this.offsetVertical, "offsetVertical");
            this.offsetVertical.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.LeftMostMoveRight;
            this.offsetVertical.INIComponent = null;
            this.offsetVertical.MaximumLength = 32767;
            this.offsetVertical.Name = "offsetVertical";
            this.offsetVertical.Value = -1E+32;
            // 
            // OffsetCorrection
            // 
            this.AcceptButton = this.m_btnOK;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.m_btnCancel;
            this.Controls.Add(this.labelControl3);
            this.Controls.Add(this.offsetVertical);
            this.Controls.Add(this.labelControl2);
            this.Controls.Add(this.offsetAcrossDirection);
            this.Controls.Add(this.labelControl1);
            this.Controls.Add(this.offsetInDirection);
            this.Controls.Add(this.m_panelButtons);
            this.HelpTopicID = "selrivan.ixritra_gx_gravity_OffsetCorrection";
            this.Name = "OffsetCorrection";
            this.m_panelButtons.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
