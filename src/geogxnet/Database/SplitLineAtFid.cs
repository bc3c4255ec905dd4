/*
 * Splits one database line at a chosen fiducial, using an existing or newly created output line as
 * the second part through CDU.SplitLine2. InitializeForm locks the current database, fills both
 * line combo boxes from its line list and, when not run from a script, preselects the current line
 * and fiducial. Run shows the dialog only in interactive mode and then calls Execute, which
 * validates again, resolves the output line, locks both lines and performs the split. The database
 * lock taken in InitializeForm is held until Dispose releases it.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Ixritra.GX;
using Ixritra.GX.Controls;
using Ixritra.Desktop.GXNet;
using GeoEngine.Core.GXNet;


using Button = Ixritra.GX.Controls.ButtonControl;
using GroupBox = Ixritra.GX.Controls.GroupBoxControl;
using Label = Ixritra.GX.Controls.LabelControl;
using ComboBox = Ixritra.GX.Controls.ComboBoxControl;
using Check = Ixritra.GX.Controls.CheckBoxControl;
using Panel = Ixritra.GX.Controls.PanelControl;

namespace Ixritra.GX.Database
{
    /// <summary>
    /// GXNet Form
    /// </summary>
    /// This form is derived from <c>Ixritra.GX.Controls.BaseForm</c>, which
    /// provides all the basic GX.NET form functionality.
    /// 
    public class SplitLineAtFid : Ixritra.GX.Controls.BaseForm
    {
        /// <summary>
        /// Set in InitializeForm; hDB is the lock taken from it, and a non-null hDB tells Dispose
        /// there is something to release.
        /// </summary>
        private Ixritra.Desktop.GXNet.CEDB hEDB;
        private GeoEngine.Core.GXNet.CDB hDB;
        /// <summary>
        /// Becomes true once the user agrees to overwrite, so the second validation in Execute does
        /// not ask the same question again.
        /// </summary>
        private bool overWriteExistingLine;
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// GX Constructor
        /// </summary>
        public SplitLineAtFid()
        {
            InitializeComponent();
        }

        //-----------------------------------------------------------------

        /// <summary>
        /// Construct a form from its handle
        /// </summary>
        /// This constructor is unnecessary for simple forms, but is
        /// required when your form object is hosted by a UIDockingManager
        /// (C#).
        /// 
        public SplitLineAtFid(IntPtr pGeo)
            : base(pGeo)
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            // hDB stays null if InitializeForm never reached Lock, so nothing is unlocked then.
            // UnLockAllSymb also releases the two line locks that Execute takes and never releases
            // itself.
            if (hDB != null)
            {
                hDB.UnLockAllSymb();
                hEDB.UnLock();
            }

            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


        //-----------------------------------------------------------------
        /// <summary>
        /// Overload to initialize the form before it is shown.
        /// </summary>
	    protected override void InitializeForm()
        {
            // Grow form to accommodate translated controls, must be called before any controls positions are set
            StartGrowFormDuringTranslation();

            // Translate controls before initializing ini file
            TranslateControls();

            // Initialize ini
            base.InitializeForm();

	        hEDB = Ixritra.Desktop.GXNet.CEDB.Current();

            // Both values stay at their defaults in script mode, where the stored ini values are
            // used instead.
            string logicalInputLine = String.Empty;
            double fid = 0.0;
            if (CSYS.iScript() == 0)
            {
                fid = hEDB.rGetCurFid();
                hEDB.IGetCurLine(ref logicalInputLine);
            }
            // The current fiducial and line were read from hEDB above, before this lock is taken.
            hDB = hEDB.Lock();

	        // The list is disposed after both combo boxes have been loaded from it.
	        using (CLST sLst = CLST.Create(128))
            {
                hDB.LineLST(sLst);
                lineToSplit.Init(sLst, 0);
                newLine.Init(sLst, 0);
            }

            // Runs after the lists are filled; in interactive mode the block below then replaces
            // the stored input line and fiducial with the current ones.
            ini.RefreshControls();

            if (CSYS.iScript() == 0)
            {
                lineToSplit.SetName(logicalInputLine);
                // When rGetCurFid returns -1e+32, the same value the control is given in the
                // designer, the fiducial loaded from the ini is kept.
                if (fid != -1e+32)
                    splitAtFiducial.SetValue(fid);
            }
            EndGrowFormDuringTranslation();
        }

        //-----------------------------------------------------------------
        /// <param name="strINIError">An error description to be set if the function fails.</param>
        /// <param name="bUseErrorProvider">If true, set associated ErrorProvider control (default). Optional. Use false if controls on form are not set.</param>
        /// <returns>true if the function succeeds, false if it fails.</returns>
        /// <summary>
        /// Overload to validate all your form controls
        /// </summary>
        public override bool bValidateDialog(ref string strINIError, bool bUseErrorProvider)
        {
            bool returnValue = true;

            if (!base.bValidateDialog(ref strINIError, bUseErrorProvider))
                returnValue = false;

            // Checks use the expanded name, so a numeric entry is validated with its prefix added.
            string outputLineName = GetOutputLineName();

            if (CDB.iIsLineName(outputLineName) == 0)
            {
                string errorStr = String.Format(_("The output line name {0} is not a valid line name."), outputLineName);
                // Names matching the "*:*" mask get an extra hint about flight numbers.
                if (CSTR.iStrMask("*:*", outputLineName) == 1)
                    errorStr = String.Format(_("{0} Flight numbers must be specified using the \"Edit Line\" dialog."), errorStr);

                if (bUseErrorProvider)
                    ControlErrorProvider.SetError(newLine, errorStr);
                strINIError += newLine.FormatINIErrorString(errorStr);
                return false;
            }

            // Comparison ignores case, so input "L10" with output "l10" is rejected.
            if (outputLineName.Equals(lineToSplit.strGetName(), StringComparison.InvariantCultureIgnoreCase))
            {
                string errorStr = _("Input and output line names cannot be the same");
                if (bUseErrorProvider)
                    ControlErrorProvider.SetError(newLine, errorStr);
                strINIError += newLine.FormatINIErrorString(errorStr);
                return false;
            }

            // The question is asked only while overWriteExistingLine is false. Yes lets validation
            // continue with the base result; No fails it.
            if (hDB.iExistSymb(outputLineName, 1) == 1 && !overWriteExistingLine)
            {
                string message = String.Format(_("The output line name {0} already exists.\n\rDo you wish to overwrite this line?"), outputLineName);
                DialogResult result = MessageBox.Show(message, Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (result == DialogResult.Yes)
                {
                    overWriteExistingLine = true;
                }
                else
                {
                    string errorStr = _("The output line already exists.");
                    if (bUseErrorProvider)
                        ControlErrorProvider.SetError(newLine, errorStr);
                    strINIError += newLine.FormatINIErrorString(errorStr);
                    return false;
                }
            }
            
            return returnValue;
        }

        /// <summary>
        /// A purely numeric entry is prefixed with the first character of the input line name:
        /// input "L100" and output "200" give "L200". Any other entry is returned unchanged.
        /// </summary>
        private string GetOutputLineName()
        {
            string inputLineName = lineToSplit.strGetName();
            string outputLineName = newLine.strGetName();
            double newFid;
            if (double.TryParse(outputLineName, out newFid))
            {
                return String.Format(Ixritra.GX.Controls.Helpers.TranslateForm._n("{0}{1}"), inputLineName.Substring(0, 1), outputLineName);
            }
            return outputLineName;
        }


        //-----------------------------------------------------------------
        /// <summary>
        /// Display this form and process events until it closes.
        /// </summary>
        [CGXAttribute("")]
        public void Run()
        {
            // Starts as OK so a non-interactive run, which never shows the dialog, goes straight
            // on to Execute.
            DialogResult nResult = DialogResult.OK;
            try
            {
                InitializeForm();

	            if (CSYS.iInteractive() != 0)
                    nResult = ShowDialog();
            }
			catch (ApplicationException exceptObj)
			{
				// An ApplicationException with an empty message cancels quietly instead of
				// aborting.
				if (exceptObj.Message.Length > 0 )
					CSYS.Abort(exceptObj.Message);
				else
					nResult = DialogResult.Cancel;

			}
            catch (Exception exceptObj)
            {
				CSYS.Abort("Failure in the \"" + Name + "\" GX.NET Form (" + exceptObj.Message + ")");
	        }

            if (nResult == DialogResult.OK)
            {
                try
                {
                    Execute();
                }
				catch (Exception exceptObj)
				{
					// Exceptions with an empty message end the run without an abort message.
					if (exceptObj.Message.Length > 0 )
						CSYS.Abort(exceptObj.Message);
				}
           }

        }

        private void Execute()
        {
            string Err = string.Empty;
            // Validated again without the error provider, since controls may never have been shown
            // in a script run.
            if (!bValidateDialog(ref Err, false))
                CSYS.Abort(Err);

            // The combo box value is the line symbol as text and is parsed to an int.
            int inputSymbol = int.Parse(lineToSplit.strGetValue());
            int outputSymbol;

            string outputLineName = GetOutputLineName();

            if (hDB.iExistSymb(outputLineName, 1) == 0)
            {
                // A missing output line is created by duplicating the input symbol and is unlocked
                // at once, so both branches reach the LockSymb calls below the same way.
                outputSymbol = hDB.DupSymb(inputSymbol, outputLineName);
                hDB.UnLockSymb(outputSymbol);
            }
            else
            {
                outputSymbol = hDB.FindSymb(outputLineName, 1);
            }            

            // Both lines stay locked after the split until Dispose calls UnLockAllSymb.
            hDB.LockSymb(inputSymbol, 1, -1);
            hDB.LockSymb(outputSymbol, 1, -1);


            CSYS.Progress(1);
            CSYS.ProgName(_("Split line "), 1);

            // The checkbox is passed to SplitLine2 as 1 or 0.
            CDU.SplitLine2(hDB, inputSymbol, outputSymbol, splitAtFiducial.dGetValue(), resetFIDsToZero.Checked ? 1 : 0);
            // The maker entry uses "SPLTLINE", the same group name the ini settings use.
            hDB.EasyMakerSymb(outputSymbol, _("Split line"), "SPLTLINE;");
        }

        //-----------------------------------------------------------------

        private void m_btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                // Setting None keeps the dialog open even though m_btnOK carries DialogResult.OK.
                if (!bValidateDialog())
                {
                    this.DialogResult = DialogResult.None;
                    return;
                }

                /* Update ini file */
                ini.SyncDiskToMatchCurrentControls();
            }
            catch(Exception x)
            {
                if (x.Message.Length > 0)
                    MessageBox.Show(x.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                // Clears the pending GX error after the message box, so the dialog stays open for
                // another try.
                CSYS.iClearErrAP();
                this.DialogResult = DialogResult.None;
            }
        }

        
        #region Windows Form Designer generated code
        /// <summary>
        /// The ini component binds the controls to the SPLTLINE group parameters IN, OUT, FID and
        /// RESET_FID_STARTS.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SplitLineAtFid));
            Ixritra.GX.Controls.IntParameter intParameter1 = new Ixritra.GX.Controls.IntParameter();
            Ixritra.GX.Controls.RealParameter realParameter1 = new Ixritra.GX.Controls.RealParameter();
            Ixritra.GX.Controls.StringParameter stringParameter1 = new Ixritra.GX.Controls.StringParameter();
            Ixritra.GX.Controls.StringParameter stringParameter2 = new Ixritra.GX.Controls.StringParameter();
            this.resetFIDsToZero = new Ixritra.GX.Controls.CheckBoxControl();
            this.splitAtFiducial = new Ixritra.GX.Controls.EditRealControl();
            this.lineToSplit = new Ixritra.GX.Controls.ComboBoxControl();
            this.newLine = new Ixritra.GX.Controls.ComboBoxControl();
            this.m_panelButtons = new Ixritra.GX.Controls.PanelControl();
            this.m_btnOK = new Ixritra.GX.Controls.ButtonControl();
            this.m_btnCancel = new Ixritra.GX.Controls.ButtonControl();
            this.lineLabel = new Ixritra.GX.Controls.LabelControl();
            this.splitAtLabel = new Ixritra.GX.Controls.LabelControl();
            this.labelControl1 = new Ixritra.GX.Controls.LabelControl();
            this.ini = new Ixritra.GX.Controls.INI(this.components);
            this.m_panelButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // resetFIDsToZero
            // 
            resources.ApplyResources(this.resetFIDsToZero, "resetFIDsToZero");
            this.resetFIDsToZero.ErrorProviderBuddy = null;
            this.resetFIDsToZero.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.AnchorBottom;
            this.resetFIDsToZero.Name = "resetFIDsToZero";
            this.resetFIDsToZero.RealMaximumSize = new System.Drawing.Size(0, 0);
            this.resetFIDsToZero.RealMinimumSize = new System.Drawing.Size(0, 0);
            // 
            // splitAtFiducial
            // 
            this.splitAtFiducial.ErrorProviderBuddy = null;
            resources.ApplyResources(this.splitAtFiducial, "splitAtFiducial");
            this.splitAtFiducial.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.AnchorBottom;
            this.splitAtFiducial.MaximumLength = 32767;
            this.splitAtFiducial.Name = "splitAtFiducial";
            this.splitAtFiducial.Required = false;
            this.splitAtFiducial.Value = -1E+32D;
            // 
            // lineToSplit
            // 
            this.lineToSplit.DataSource = null;
            this.lineToSplit.DefaultValue = "";
            this.lineToSplit.ErrorProviderBuddy = null;
            resources.ApplyResources(this.lineToSplit, "lineToSplit");
            this.lineToSplit.Force = true;
            this.lineToSplit.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.AnchorBottom;
            this.lineToSplit.Name = "lineToSplit";
            this.lineToSplit.NameOrAlias = Ixritra.GX.Controls.ListItemEnum.NAME;
            this.lineToSplit.Required = true;
            // 
            // newLine
            // 
            this.newLine.DataSource = null;
            this.newLine.DefaultValue = "";
            this.newLine.ErrorProviderBuddy = null;
            resources.ApplyResources(this.newLine, "newLine");
            this.newLine.Force = false;
            this.newLine.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.AnchorBottom;
            this.newLine.Name = "newLine";
            this.newLine.NameOrAlias = Ixritra.GX.Controls.ListItemEnum.ALIAS;
            this.newLine.Required = true;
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
            this.lineLabel.BuddyControl = this.lineToSplit;
            resources.ApplyResources(this.lineLabel, "lineLabel");
            this.lineLabel.Name = "lineLabel";
            // 
            // splitAtLabel
            // 
            this.splitAtLabel.BuddyControl = this.splitAtFiducial;
            resources.ApplyResources(this.splitAtLabel, "splitAtLabel");
            this.splitAtLabel.Name = "splitAtLabel";
            // 
            // labelControl1
            // 
            this.labelControl1.BuddyControl = this.newLine;
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.Name = "labelControl1";
            // 
            // ini
            // 
            this.ini.ContainerControl = this;
            this.ini.GroupName = "SPLTLINE";
            this.ini.GSColorParameters = new Ixritra.GX.Controls.GSColorParameter[0];
            intParameter1.BuddyControl = this.resetFIDsToZero;
            intParameter1.DefaultValue = 0;
            intParameter1.HelpDescription = "(none)";
            intParameter1.Name = "RESET_FID_STARTS";
            this.ini.IntParameters = new Ixritra.GX.Controls.IntParameter[] {
        intParameter1};
            realParameter1.BuddyControl = this.splitAtFiducial;
            realParameter1.DefaultValue = 0D;
            realParameter1.HelpDescription = "(none)";
            realParameter1.Name = "FID";
            this.ini.RealParameters = new Ixritra.GX.Controls.RealParameter[] {
        realParameter1};
            stringParameter1.BuddyControl = this.lineToSplit;
            stringParameter1.DefaultValue = "";
            stringParameter1.HelpDescription = "(none)";
            stringParameter1.Name = "IN";
            stringParameter2.BuddyControl = this.newLine;
            stringParameter2.DefaultValue = "";
            stringParameter2.HelpDescription = "(none)";
            stringParameter2.Name = "OUT";
            this.ini.StringParameters = new Ixritra.GX.Controls.StringParameter[] {
        stringParameter1,
        stringParameter2};
            // 
            // SplitLineAtFid
            // 
            this.AcceptButton = this.m_btnOK;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.m_btnCancel;
            this.Controls.Add(this.newLine);
            this.Controls.Add(this.labelControl1);
            this.Controls.Add(this.resetFIDsToZero);
            this.Controls.Add(this.splitAtFiducial);
            this.Controls.Add(this.lineToSplit);
            this.Controls.Add(this.splitAtLabel);
            this.Controls.Add(this.lineLabel);
            this.Controls.Add(this.m_panelButtons);
            this.HelpTopicID = "geogxnet.ixritra_gx_database_splitlineatfid";
            this.Name = "SplitLineAtFid";
            this.m_panelButtons.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

		#endregion
  
        private Panel m_panelButtons;		// panel that automatically sizes buttons to max width
		private Button m_btnOK;
		private Button m_btnCancel;
        private Label lineLabel;
        private Label splitAtLabel;
        /// <summary>
        /// Lists line names with Force set to true, while newLine lists aliases with Force set to
        /// false.
        /// </summary>
        private ComboBox lineToSplit;
        private Ixritra.GX.Controls.EditRealControl splitAtFiducial;
        private INI ini;
        private Check resetFIDsToZero;
        private ComboBox newLine;
        private Ixritra.GX.Controls.LabelControl labelControl1;
    }
}
