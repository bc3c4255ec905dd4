/*
 * Shows a dialog that splits database lines wherever a chosen channel's value changes.
 * InitializeForm locks the current database, fills the line and channel combo boxes, and restores
 * the saved settings. Run shows the dialog in interactive mode and then calls Execute, which
 * breaks each target line with CDU.BreakLine2 and deletes the original. The fields hEDB, hDB and
 * ChLST are shared between methods: the lock taken in InitializeForm stays held until Execute or
 * Dispose releases it, so InitializeForm must run before Execute.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using Ixritra.GX;
using Ixritra.GX.Controls;
using Ixritra.GX.Database;
using GeoEngine.Core.GXNet;
using Ixritra.Desktop.GXNet;

namespace Ixritra.GX.Database
{
    /// <summary>
    /// Splits database lines wherever the value of a selected channel changes.
    /// </summary>
    public class SplitLinesOnChannel : Ixritra.GX.Controls.BaseForm
    {
        /// <summary>
        /// Constructor used in Designer mode.
        /// </summary>
        public SplitLinesOnChannel()
        {
            // Builds the controls only; no GEO pointer reaches the base form.
            InitializeComponent();
        }

        /// <summary>
        /// Constructor.
        /// <para>
        /// Initialising the class instance with a pointer to the current platform GEO object.
        /// </para>
        /// </summary>
        /// <param name="pGeo"></param>
        public SplitLinesOnChannel(IntPtr pGeo)
            : base(pGeo)
        {
            // Passes the platform GEO pointer to BaseForm before building the controls.
            InitializeComponent();
        }

        /// <summary>
        /// Passed as the symbol-type argument to SymbLST, FindSymb and LockSymb.
        /// </summary>
        private const int DB_SYMB_LINE = 1;

        /// <summary>
        /// Edited database, set in InitializeForm; it is unlocked through this handle in Execute or
        /// Dispose.
        /// </summary>
        private Ixritra.Desktop.GXNet.CEDB hEDB;
        /// <summary>
        /// Locked database handle; a non-null value means the lock is still held, which Dispose
        /// relies on.
        /// </summary>
        private CDB hDB;

        /// <summary>
        /// Channels displayed when the form opened; it is created only outside scripts and read
        /// back by Execute to reload them.
        /// </summary>
        private CLST ChLST;

        /// -------------------------------------------------------------------------
        /// <summary>
        /// Override base clean up to include custom cleanup.
        /// </summary>
        /// <param name="disposing">
        /// True if managed resources should be disposed; otherwise, false.
        /// </param>
        /// -------------------------------------------------------------------------
        protected override void Dispose(bool disposing)
        {
            // Releases locks still held, for example when the dialog was cancelled or Execute
            // threw before clearing hDB.
            if (hDB != null)
            {
                hDB.UnLockAllSymb();
                hEDB.UnLock();
            }

            if (ChLST != null)
                ChLST.Dispose();

            if (disposing && (components != null))
                components.Dispose();

            base.Dispose(disposing);
        }

        /// <summary>
        /// Called by GX-server prior to display. Initialise the form and controls.
        /// </summary>
        protected override void InitializeForm()
        {
            // Translation growth is bracketed around the rest of setup and ends at the last line
            // of this method.
            base.StartGrowFormDuringTranslation();
            base.TranslateControls();
            base.InitializeForm();

            string Chan = String.Empty;

            // Temporary channel list, disposed when this block ends; ChLST lives on separately.
            using (CLST ChanLST = CLST.Create(128))
            {
                hEDB = Ixritra.Desktop.GXNet.CEDB.Current();

                // The displayed channel list is captured only in interactive use, since scripts
                // have no display to reload.
                if (CSYS.iScript() == 0)
                {
                    ChLST = CLST.Create(128);
                    hEDB.iDispChanLST(ChLST);
                }

                // The current line name is kept so it can become the default selection once the
                // ini values are restored.
                if (CSYS.iScript() == 0)
                    hEDB.IGetCurLine(ref Chan);

                // This lock is deliberately held after the method returns, because Execute still
                // needs it.
                hDB = hEDB.Lock();
                hDB.ChanLST(ChanLST);

                using (CLST LineLST = CLST.Create(128))
                {
                    //Load Lines
                    hDB.LineLST(LineLST);
                    // Add in some extra lines
                    LineLST.InsertItem(0, base._("All lines"), "");
                    // Inserted at index 0 after "All lines", so the list reads "Selected lines",
                    // "All lines", then the database lines; Execute matches these same translated
                    // strings.
                    LineLST.InsertItem(0, base._("Selected lines"), "");

                    //Init with label and value list
                    line.Init(LineLST, 0);
                }

                //Load Channels
                hDB.ChanLST(ChanLST);

                //Init with label
                channel.Init(ChanLST, 0);
            }

            //Sync controls to ini
            ini.RefreshControls();

            // Runs after RefreshControls, so the current line overrides the saved LINE value when
            // not scripting.
            if (CSYS.iScript() == 0)
                line.SetName(Chan);

            base.EndGrowFormDuringTranslation();
        }

        /// -------------------------------------------------------------------------
        /// <summary>
        /// Validate the dialog when switching active view control before OK clicked.
        /// </summary>
        /// <param name="strINIError">
        /// Error message in the even validation fails.
        /// </param>
        /// <param name="bUseErrorProvider">
        /// True if the provided ErroProvider should be used to indcate errors.
        /// </param>
        ///
        /// <returns>
        /// True if validation succeeds otherwise false.
        /// </returns>
        /// -------------------------------------------------------------------------
        public override bool bValidateDialog(ref String strINIError, bool bUseErrorProvider)
        {
            // Adds no checks beyond the base validation.
            bool bSuccess = true;

            if (!base.bValidateDialog(ref strINIError, bUseErrorProvider))
                bSuccess = false;

            return bSuccess;
        }

        /// -------------------------------------------------------------------------
        /// <summary>
        /// Launch the dialog or script operations in batch mode.
        /// </summary>
        /// -------------------------------------------------------------------------
        [CGXAttribute("")]
        public void Run()
        {
            // Defaults to OK so that non-interactive runs, which never show the dialog, still
            // reach Execute.
            DialogResult result = System.Windows.Forms.DialogResult.OK;
            try
            {
                //Initialize Form
                this.InitializeForm();

                // If in interactive mode show the dialog.
                if (CSYS.iInteractive() != 0)
                    result = ShowDialog();
            }
            // Catch a thrown string from InitializeForm, if any
            catch (ApplicationException ex)
            {
                // If its not an empty string forward the Abort
                if (ex.Message.Length > 0)
                    CSYS.Abort(ex.Message);
                else
                    result = System.Windows.Forms.DialogResult.Cancel;
            }
            // Catch any exceptions thrown framework code
            catch (Exception ex)
            {
                // Any other failure aborts and names the form in the message.
                CSYS.Abort("Failure in the \"" + this.Name + "\" GX.NET Form (" + ex.Message + ")");
            }

            // Execute if OK
            if (result == DialogResult.OK)
            {
                // Execute runs only on OK; an ApplicationException with an empty message leaves
                // the result as Cancel and skips it.
                try
                {
                    this.Execute();
                }
                // Capture an exception thrown from the Execute routine
                catch (Exception ex)
                {
                    // If its not an empty string forward the Abort
                    if (ex.Message.Length > 0)
                        CSYS.Abort(ex.Message);
                }
            }
        }


        /// <summary>
        /// Builds the list of target lines from the line selection and splits each one on the
        /// chosen channel. It then releases the locks and refreshes the displayed channels.
        /// </summary>
        private void Execute()
        {
            String strError = String.Empty;
            // A validation failure aborts before any line is changed.
            if (!bValidateDialog(ref strError, false))
                CSYS.Abort(strError);


            // Execute on selected line
            using (CLST LineLST = CLST.Create(128))
            {
                String sLineName = line.strGetName();

                // Selection is matched by translated label, so "All lines" takes every line symbol
                // and "Selected lines" takes the database's line selection.
                if (sLineName.Equals(base._("All lines")))
                    hDB.SymbLST(LineLST, DB_SYMB_LINE);
                else if (sLineName.Equals(base._("Selected lines")))
                    hDB.SelectedLineLST(LineLST);
                else
                {
                    // A single named line is looked up, and its symbol number is stored as the
                    // item's value string.
                    int iItem = hDB.FindSymb(sLineName, DB_SYMB_LINE);
                    LineLST.AddItem(sLineName, iItem.ToString());
                }

                // Find the channel
                int lChan = hDB.FindChan(channel.strGetName());

                // Lock the channel
                hDB.LockSymb(lChan, DB_SYMB_LINE, -1);

                // Set the progress
                CSYS.Progress(1);
                CSYS.ProgName(base._("Splitting line"), 1);

                // With zero lines the loop is skipped, and only the unlock and reload steps run.
                int Size = LineLST.iSize();

                string sFromLine = string.Empty;
                int lFromLine = -1;

                for (int i = 0; i < Size; i++)
                {
                    // Reads both the line name and the symbol number stored for item i.
                    LineLST.GtSymbItem(i, ref sFromLine, ref lFromLine);
                    string strTitle = string.Format(base._("Splitting line {0}"), sFromLine);

                    // Set Progress to split file
                    CSYS.ProgName(strTitle, 0);
                    // For example, with 4 lines, progress runs 0/4, 1/4, 2/4 and 3/4.
                    CSYS.ProgUpdateL(i, Size);			// Update the progress

                    // Check to see if we've been asked to stop
                    if (CSYS.iCheckStop() == 1)
                        CSYS.Cancel();

                    // Lock line to split
                    hDB.LockSymb(lFromLine, DB_SYMB_LINE, -1);

                    // Split line
                    Ixritra.Desktop.GXNet.CDU.BreakLine2(hDB, lFromLine, lChan, resetFIDsToZero.Checked == true ? 1 : 0);

                    // Get rid of split line
                    hDB.DeleteSymb(lFromLine);
                }
            }

            // Unlock any locked symbol.
            hDB.UnLockAllSymb();
            // Unlock locked database.
            hEDB.UnLock();
            // Cleared so that Dispose does not unlock a second time.
            hDB = null;

            // If not running from a script, reload the displayed channels
            if (CSYS.iScript() == 0)
            {
                // ChLST exists only in this non-script branch, because it was created under the
                // same condition.
                int iCount = ChLST.iSize();
                for (int i = 0; i < iCount; ++i)
                {
                    String szName = string.Empty;
                    // Reads entry i of the displayed channel list into szName.
                    ChLST.GtItem(0, i, ref szName);

                    // Reload channels to make sure all datasets are displaying the figures
                    hEDB.LoadChan(szName);
                }
            }

        }


        private void m_btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                // Setting DialogResult to None cancels the close that the OK button's DialogResult
                // would cause, so the user can correct the input.
                if (!base.bValidateDialog())
                {
                    DialogResult = DialogResult.None;
                    return;
                }

                // Saves the control values to the BRKLINE ini group only after validation passes.
                this.ini.SyncDiskToMatchCurrentControls();
            }
            catch (Exception ex)
            {
                if (ex.Message.Length > 0)
                    MessageBox.Show(ex.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Hand);

                // After reporting the exception, calls iClearErrAP and keeps the dialog open.
                GeoEngine.Core.GXNet.CSYS.iClearErrAP();
                DialogResult = DialogResult.None;
            }
        }

        // Required designer variable.
        private System.ComponentModel.IContainer components = null;
        private Ixritra.GX.Controls.PanelControl m_panelButtons;
        private Ixritra.GX.Controls.ButtonControl m_btnOK;
        private Ixritra.GX.Controls.ButtonControl m_btnCancel;
        private Ixritra.GX.Controls.LabelControl lineLabel;
        private Ixritra.GX.Controls.ComboBoxControl line;
        /// <summary>
        /// Binds RESET_FID_STARTS, LINE and CHAN to their controls and FID to no control, all under
        /// the BRKLINE group.
        /// </summary>
        private Ixritra.GX.Controls.INI ini;
        /// <summary>
        /// When checked, Execute passes 1 as BreakLine2's last argument; otherwise it passes 0.
        /// </summary>
        private Ixritra.GX.Controls.CheckBoxControl resetFIDsToZero;
        private Ixritra.GX.Controls.ComboBoxControl channel;
        private Ixritra.GX.Controls.LabelControl labelControl1;

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SplitLinesOnChannel));
            Ixritra.GX.Controls.IntParameter intParameter1 = new Ixritra.GX.Controls.IntParameter();
            Ixritra.GX.Controls.RealParameter realParameter1 = new Ixritra.GX.Controls.RealParameter();
            Ixritra.GX.Controls.StringParameter stringParameter1 = new Ixritra.GX.Controls.StringParameter();
            Ixritra.GX.Controls.StringParameter stringParameter2 = new Ixritra.GX.Controls.StringParameter();
            this.resetFIDsToZero = new Ixritra.GX.Controls.CheckBoxControl();
            this.line = new Ixritra.GX.Controls.ComboBoxControl();
            this.channel = new Ixritra.GX.Controls.ComboBoxControl();
            this.m_panelButtons = new Ixritra.GX.Controls.PanelControl();
            this.m_btnOK = new Ixritra.GX.Controls.ButtonControl();
            this.m_btnCancel = new Ixritra.GX.Controls.ButtonControl();
            this.lineLabel = new Ixritra.GX.Controls.LabelControl();
            this.labelControl1 = new Ixritra.GX.Controls.LabelControl();
            this.ini = new Ixritra.GX.Controls.INI(this.components);
            this.m_panelButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // resetFIDsToZero
            // 
            resources.ApplyResources(this.resetFIDsToZero, "resetFIDsToZero");
            this.resetFIDsToZero.ErrorProviderBuddy = null;
            this.resetFIDsToZero.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.RightAndTopAligned;
            this.resetFIDsToZero.Name = "resetFIDsToZero";
            this.resetFIDsToZero.RealMaximumSize = new System.Drawing.Size(0, 0);
            this.resetFIDsToZero.RealMinimumSize = new System.Drawing.Size(0, 0);
            // 
            // line
            // 
            this.line.DataSource = null;
            this.line.DefaultValue = "";
            this.line.ErrorProviderBuddy = null;
            resources.ApplyResources(this.line, "line");
            this.line.Force = true;
            this.line.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.RightAndTopAligned;
            this.line.Name = "line";
            this.line.NameOrAlias = Ixritra.GX.Controls.ListItemEnum.Name;
            this.line.Required = true;
            // 
            // channel
            // 
            this.channel.DataSource = null;
            this.channel.DefaultValue = "";
            this.channel.ErrorProviderBuddy = null;
            resources.ApplyResources(this.channel, "channel");
            this.channel.Force = true;
            this.channel.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.RightAndTopAligned;
            this.channel.Name = "channel";
            this.channel.NameOrAlias = Ixritra.GX.Controls.ListItemEnum.Name;
            this.channel.Required = true;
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
            // lineLabel
            // 
            this.lineLabel.BuddyControl = this.line;
            resources.ApplyResources(this.lineLabel, "lineLabel");
            this.lineLabel.Name = "lineLabel";
            // 
            // labelControl1
            // 
            this.labelControl1.BuddyControl = this.channel;
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.Name = "labelControl1";
            // 
            // ini
            // 
            this.ini.ContainerControl = this;
            this.ini.GroupName = "BRKLINE";
            this.ini.GSColorParameters = new Ixritra.GX.Controls.GSColorParameter[0];
            intParameter1.BuddyControl = this.resetFIDsToZero;
            intParameter1.DefaultValue = 0;
            intParameter1.HelpDescription = "(none)";
            intParameter1.Name = "RESET_FID_STARTS";
            this.ini.IntParameters = new Ixritra.GX.Controls.IntParameter[] {
        intParameter1};
            realParameter1.BuddyControl = null;
            realParameter1.DefaultValue = 0D;
            realParameter1.HelpDescription = "(none)";
            realParameter1.Name = "FID";
            this.ini.RealParameters = new Ixritra.GX.Controls.RealParameter[] {
        realParameter1};
            stringParameter1.BuddyControl = this.line;
            stringParameter1.DefaultValue = "S";
            stringParameter1.HelpDescription = "(none)";
            stringParameter1.Name = "LINE";
            stringParameter2.BuddyControl = this.channel;
            stringParameter2.DefaultValue = "";
            stringParameter2.HelpDescription = "(none)";
            stringParameter2.Name = "CHAN";
            this.ini.StringParameters = new Ixritra.GX.Controls.StringParameter[] {
        stringParameter1,
        stringParameter2};
            // 
            // SplitLinesOnChannel
            // 
            this.AcceptButton = this.m_btnOK;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.m_btnCancel;
            this.Controls.Add(this.channel);
            this.Controls.Add(this.labelControl1);
            this.Controls.Add(this.resetFIDsToZero);
            this.Controls.Add(this.line);
            this.Controls.Add(this.lineLabel);
            this.Controls.Add(this.m_panelButtons);
            this.HelpTopicID = "geogxnet.ixritra_gx_database_splitlinesonchannel";
            this.Name = "SplitLinesOnChannel";
            this.m_panelButtons.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

    }
}
