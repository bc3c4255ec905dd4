using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Ixritra.GX.Controls;
using Ixritra.Desktop.GXNet;
using GeoEngine.Core.GXNet;
using Ixritra.GX.Controls.Helpers;

namespace Ixritra.GX.Database
{
    /// <summary>
	/// This form conducts a search by a given Version# in a starndard database and selects or deselects the lines in the file
	/// 
	/// Parameters in this form's INI file:
	/// (Applications Settings)\SELECT_LINES_BY_VERSION
	///      Selection          string	Select lines or deselect lines having this version number
	///      Method             string   Overwrite or append lines in this version to lines having a different version
	///      Version            string   The version number
	/// 
	/// </summary>
	public class SelectLinesByVersion : BaseForm
	{
        private const int LST_ITEM_NAME = 0;
        private const int LST_ITEM_VALUE = 1;
        private const int LST_SORT_ASCENDING = 0;
        private const int DB_LOCK_READONLY = 0;
        private const int DB_CATEGORY_LINE_GROUP = 200;
        private const int DB_LINE_SELECT_INCLUDE = 0;
        private const int DB_LINE_SELECT_EXCLUDE = 1;

        private CEDB hEDB;
        private CDB hDB;

        #region Windows Form Designer generated code

        private IContainer components;
        private PanelControl m_panelButtons;
        private ButtonControl m_btnOK;
        private ButtonControl m_btnCancel;
        private LabelControl lineLabel;
        private INI ini;
        private LabelControl labelControl2;
        private LabelControl labelControl1;
        private ComboBoxControl method;
        private ComboBoxControl selection;
        private ComboBoxControl lineVersion;

        /// <summary>
        /// Constructor primarily for the Forms Designer.  Should not be used to create instances of this object programmatically.
        /// </summary> 
        public SelectLinesByVersion() : base()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		/// <summary>
		///	Constructor used for interfaces to Ixritra.Desktop.exe.
		/// </summary>
		/// <param name="pGeo">Pointer to the Ixritra Desktop object.</param>
		public SelectLinesByVersion(IntPtr pGeo) : base (pGeo)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(SelectLinesByVersion));
            StringParameter selectionParameter = new StringParameter();
            StringParameter methodParameter = new StringParameter();
            StringParameter versionParameter = new StringParameter();
            this.selection = new ComboBoxControl();
            this.method = new ComboBoxControl();
            this.m_panelButtons = new PanelControl();
            this.m_btnOK = new ButtonControl();
            this.m_btnCancel = new ButtonControl();
            this.lineLabel = new LabelControl();
            this.ini = new INI(this.components);
            this.labelControl2 = new LabelControl();
            this.labelControl1 = new LabelControl();
            this.lineVersion = new ComboBoxControl();
            this.m_panelButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // selection
            // 
            resources.ApplyResources(this.selection, "selection");
            this.selection.DataSource = null;
            this.selection.DefaultValue = "";
            this.selection.ErrorProviderBuddy = null;
            this.selection.Force = true;
            this.selection.GrowthAnchorFamilyBehaviour = GrowParentAnchorFamilyBehaviour.Grow;
            this.selection.INIComponent = null;
            this.selection.Name = "selection";
            this.selection.NameOrAlias = ListItemEnum.Alias;
            // 
            // method
            // 
            resources.ApplyResources(this.method, "method");
            this.method.DataSource = null;
            this.method.DefaultValue = "";
            this.method.ErrorProviderBuddy = null;
            this.method.Force = true;
            this.method.GrowthAnchorFamilyBehaviour = GrowParentAnchorFamilyBehaviour.Grow;
            this.method.INIComponent = null;
            this.method.Name = "method";
            this.method.NameOrAlias = ListItemEnum.Alias;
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
            this.m_btnOK.BackColor = SystemColors.Control;
            this.m_btnOK.DialogResult = DialogResult.OK;
            this.m_btnOK.Name = "m_btnOK";
            this.m_btnOK.RealMaximumSize = new Size(1000, 23);
            this.m_btnOK.RealMinimumSize = new Size(20, 23);
            this.m_btnOK.UseVisualStyleBackColor = true;
            this.m_btnOK.Click += new EventHandler(this.m_btnOK_Click);
            // 
            // m_btnCancel
            // 
            resources.ApplyResources(this.m_btnCancel, "m_btnCancel");
            this.m_btnCancel.BackColor = SystemColors.Control;
            this.m_btnCancel.DialogResult = DialogResult.Cancel;
            this.m_btnCancel.Name = "m_btnCancel";
            this.m_btnCancel.RealMaximumSize = new Size(1000, 23);
            this.m_btnCancel.RealMinimumSize = new Size(20, 23);
            this.m_btnCancel.UseVisualStyleBackColor = true;
            // 
            // lineLabel
            // 
            this.lineLabel.BuddyControl = this.lineVersion;
            resources.ApplyResources(this.lineLabel, "lineLabel");
            this.lineLabel.Name = "lineLabel";
            // 
            // ini
            // 
            this.ini.ContainerControl = this;
            this.ini.GroupName = "SELECT_LINES_BY_VERSION";
            this.ini.GSColorParameters = new GSColorParameter[0];
            this.ini.IntParameters = new IntParameter[0];
            this.ini.RealParameters = new RealParameter[0];
            selectionParameter.BuddyControl = this.selection;
            selectionParameter.DefaultValue = "0";
            selectionParameter.HelpDescription = "(none)";
            selectionParameter.Name = "SELECTION";
            methodParameter.BuddyControl = this.method;
            methodParameter.DefaultValue = "0";
            methodParameter.HelpDescription = "(none)";
            methodParameter.Name = "METHOD";
            versionParameter.BuddyControl = this.lineVersion;
            versionParameter.DefaultValue = "0";
            versionParameter.HelpDescription = "(none)";
            versionParameter.Name = "VERSION";
            this.ini.StringParameters = new StringParameter[] { selectionParameter, methodParameter, versionParameter };
            // 
            // labelControl2
            // 
            this.labelControl2.BuddyControl = this.method;
            resources.ApplyResources(this.labelControl2, "labelControl2");
            this.labelControl2.Name = "labelControl2";
            // 
            // labelControl1
            // 
            this.labelControl1.BuddyControl = this.selection;
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.Name = "labelControl1";
            // 
            // lineVersion
            // 
            this.lineVersion.DataSource = null;
            this.lineVersion.DefaultValue = "";
            this.lineVersion.ErrorProviderBuddy = null;
            resources.ApplyResources(this.lineVersion, "lineVersion");
            this.lineVersion.Force = true;
            this.lineVersion.INIComponent = null;
            this.lineVersion.Name = "lineVersion";
            this.lineVersion.NameOrAlias = ListItemEnum.Name;
            // 
            // SelectLinesByVersion
            // 
            this.AcceptButton = this.m_btnOK;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.m_btnCancel;
            this.Controls.Add(this.lineVersion);
            this.Controls.Add(this.method);
            this.Controls.Add(this.selection);
            this.Controls.Add(this.labelControl2);
            this.Controls.Add(this.labelControl1);
            this.Controls.Add(this.lineLabel);
            this.Controls.Add(this.m_panelButtons);
            this.HelpTopicID = "geogxnet.ixritra_gx_database_selectlinesbyversion";
            this.Name = "SelectLinesByVersion";
            this.m_panelButtons.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

		#endregion


        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
		{
            // hDB is set only after the lock in InitializeForm succeeds, so this unlocks only what
            // this form locked.
            if (this.hDB != null)
            {
                // Symbol locks are released before the database lock itself.
                this.hDB.UnLockAllSymb();
                this.hEDB.UnLock();
            }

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
		/// Initialize this form.  Perform any initialization you would like the Dialog
		/// to perform before it gets displayed.
		/// </summary>
		protected override void InitializeForm()
        {
            base.StartGrowFormDuringTranslation();
            this.TranslateControls();

            base.InitializeForm();

            this.hEDB = CEDB.Current();
            // The database stays locked for the life of the form and is released in Dispose.
            this.hDB = this.hEDB.Lock();

            string strError = string.Empty;
            if (!this.ValidateLinesToModify(out strError))
            {
                // This stops the program before any list is filled or the dialog is shown.
                CSYS.Abort(strError);
            }

            using (CLST lstVersions = this.GetVersionLST(this.hDB))
            {
                // The temporary list is disposed once the combo box has been filled from it.
                this.lineVersion.Init(lstVersions, 0);
            }

            this.selection.AddItem(base._("Select"), 0);
            this.selection.AddItem(base._("Deselect"), 1);

            this.method.AddItem(base._("Overwrite"), 0);
            this.method.AddItem(base._("Append"), 1);

            // The combo boxes are filled first, so the saved SELECTION, METHOD and VERSION values
            // have items to match when restored.
            this.ini.RefreshControls();
            base.EndGrowFormDuringTranslation();
        }


        private bool ValidateLinesToModify(out string msg)
        {
            msg = string.Empty;

            int groupTypeCount = 0;
            int linesInDB = 0;

            using (CLST lstLines = CLST.Create(128))
            {
                this.hDB.LineLST(lstLines);

                linesInDB = lstLines.iSize();
                for (int i = 0; i < linesInDB; i++)
                {
                    // The symbol number sits in the value column of each line list item.
                    int symbNum = lstLines.iGetInt(LST_ITEM_VALUE, i);
                    this.hDB.LockSymb(symbNum, DB_LOCK_READONLY, -1);
                    // Every lock taken in this loop is released before the next line, so no symbol
                    // stays locked after validation.
                    if (this.hDB.iLineCategory(symbNum) == DB_CATEGORY_LINE_GROUP)
                    {
                        groupTypeCount++;
                    }
                    this.hDB.UnLockSymb(symbNum);
                }

            }

            // An empty database also ends here, since 0 group lines equals 0 lines, and it aborts
            // with the same message.
            if (groupTypeCount == linesInDB)
            {
                msg = base._("The current database is composed entirely of group-type lines which do not support versioning.");
                return false;
            }

            return true;
        }

        /// <summary>
        /// The caller owns the returned list and must dispose it.
        /// </summary>
        private CLST GetVersionLST(CDB hDB)
        {
            CLST lstVersions = CLST.Create(16);

            using (CLST lst = CLST.Create(80))
            {
                string lineName = string.Empty;
                int symbNum = 0;

                hDB.LineLST(lst);
                int total = lst.iSize();
                for (int j = 0; j < total; j++)
                {
                    lst.GtSymbItem(j, ref lineName, ref symbNum);
                    hDB.LockSymb(symbNum, DB_LOCK_READONLY, -1);
                    int version = hDB.iLineVersion(symbNum);
                    int category = hDB.iLineCategory(symbNum);
                    hDB.UnLockSymb(symbNum);

                    if (category != DB_CATEGORY_LINE_GROUP)
                    {
                        // Each version appears once however many lines share it, and the value
                        // column is left empty.
                        lstVersions.AddUniqueItem(version.ToString(), "");
                    }

                }

            }

            lstVersions.Sort(LST_ITEM_NAME, LST_SORT_ASCENDING);

            // This has been sorted ascending by its name column, which holds the version text.
            return lstVersions;
        }

        /// <summary>
        /// Override the bValidateDialog so that you can validate MORE in this dialog.
        /// </summary>
        /// <param name="strINIError">Error message if validation fails.</param>
        /// <param name="bUseErrorProvider">Indicates whether the controls that failed validation report
        /// with the error provider.</param>
        /// <returns>False if failed.</returns>
        /// <remarks>Oftentimes the this dialog INI file contains multiple groups of controls.  The INI file contains the least
        /// restrictive filing cabinet necessary.  Any given parameter control can't use the ini file to ensure that it's
        /// range is within the min...max range of a different control; however, this dialog can.</remarks>
        public override bool bValidateDialog (ref string strINIError, bool bUseErrorProvider)
        {
            bool bValid = true;

            if (!base.bValidateDialog(ref strINIError, bUseErrorProvider))
                bValid = false;

            return (bValid);
        }


		[CGXAttribute("")]
		/// <summary>
		/// This API is called by CoreDesk to put items on the screen, do whatever else needs to be done with a Dialog-style program
		/// </summary>
		public void Run()
		{
			DialogResult dlg = DialogResult.OK;

			try
			{
				//	You really do need to call this API
				this.InitializeForm();


				//	Only present dialog in interactive mode
				if (CSYS.iInteractive() != 0)
                {
					// When the session is not interactive, dlg stays OK and Execute runs on the
					// restored INI values.
					dlg = this.ShowDialog();
                }

            }
			catch (ApplicationException e)
			{
				//	If there is an e.Message, then creation of dialog failed and error needs to be reported back
				//	Otherwise e.Message == "" (will be empty string) and this will occur when the user simply cancels the dialog
				if (e.Message.Length > 0)
                {
					CSYS.Abort(e.Message);
                }
				else
                {
					// An empty message means the user cancelled, so Execute is skipped.
					dlg = DialogResult.Cancel;
                }
			}
			catch (Exception e)
			{
				CSYS.Abort ("Failure in the \"" + this.Name + "\" GX.NET Form (" + e.Message + ")");
			}

            //	how did dialog close, OK or Cancel ?
            if (dlg == DialogResult.OK)
            {
                try
                {
                    this.Execute();
                }
                catch (Exception e)
                {
                    // user has already been apprised of error by now
                    if (e.Message.Length > 0)
                        CSYS.Abort(e.Message);
                }
            }
        }



        private void Execute ()
        {
            string strErrMessage = string.Empty;
            if (!this.bValidateDialog(ref strErrMessage, false))
            {
                CSYS.Abort(strErrMessage);
            }

            // The list holds only the versions of non-group lines, so this parses a number unless
            // a saved INI value outside that list is kept.
            int iVersionNumber = int.Parse(this.lineVersion.strGetValue());
            // Item value 0 is "Select" and 0 in the method list is "Overwrite", as added in
            // InitializeForm.
            bool bSelect = this.selection.strGetValue().Equals(TranslateForm._n("0"));
            bool bOverwrite = this.method.strGetValue().Equals(TranslateForm._n("0"));
            bool bSelectionStatudsChanged = false;
            int groupTypeCount = 0;

            CSYS.Progress(1);
            CSYS.ProgName(base._("Selecting lines"), 1);

            using (CLST lst = CLST.Create(80))
            {
                this.hDB.LineLST(lst);

                string lineName = string.Empty;
                int symbNum = -1;
                int total = lst.iSize();
                for (int i = 0; i < total; i++)
                {
                    CSYS.ProgUpdateL(i, total);
                    // A stop request cancels the run part way, and lines already changed keep
                    // their new state.
                    if (CSYS.iCheckStop() == 1)
                    {
                        CSYS.Cancel();
                    }

                    lst.GtSymbItem(i, ref lineName, ref symbNum);

                    // The selection state is read before the read-only lock, which only covers
                    // reading the version and category.
                    int currentSetting = this.hDB.iGetLineSelection(symbNum);
                    int newSetting = currentSetting;

                    this.hDB.LockSymb(symbNum, DB_LOCK_READONLY, -1);
                    int version = this.hDB.iLineVersion(symbNum);
                    int category = this.hDB.iLineCategory(symbNum);
                    this.hDB.UnLockSymb(symbNum);

                    // Group-type lines have no version; they are counted for the summary message
                    // and never touched.
                    if (category == DB_CATEGORY_LINE_GROUP)
                    {
                        groupTypeCount++;
                        continue;
                    }

                    if (version == iVersionNumber)
                    {
                        // A matching line takes the chosen state: included for Select, excluded
                        // for Deselect.
                        newSetting = bSelect ? DB_LINE_SELECT_INCLUDE : DB_LINE_SELECT_EXCLUDE;
                    }
                    else
                    {
                        // Append leaves lines of other versions as they are. Overwrite gives them
                        // the opposite state, so a Select also deselects every other non-group
                        // line.
                        if (!bOverwrite)
                        {
                            continue;
                        }
                        newSetting = bSelect ? DB_LINE_SELECT_EXCLUDE : DB_LINE_SELECT_INCLUDE;
                    }

                    // Only real changes are written, so the flag stays false when every line
                    // already had its target state and the "no lines altered" message can be
                    // shown.
                    if (currentSetting != newSetting)
                    {
                        this.hDB.SetLineSelection(symbNum, newSetting);
                        bSelectionStatudsChanged = true;
                    }



                }

            }

            // The progress display is closed only after the whole list has been processed.
            CSYS.Progress(0);

            if (CSYS.iInteractive() == 1)
            {
                if (!bSelectionStatudsChanged)
                {
                    MessageBox.Show(base._("No lines had their selection status altered."), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }

                // One skipped group line gets a singular message and several get a plural one;
                // with none, no group message is shown.
                if (groupTypeCount == 1)
                {
                    MessageBox.Show(base._("One of the lines in this database is group-type line, which do not support versioning, and was skipped."), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else
                {
                    if (groupTypeCount > 1)
                    {
                        MessageBox.Show(base._("This database contains group-type lines, which do not support versioning. These lines were skipped."), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                }
            }

        }

        private void m_btnOK_Click(object sender, EventArgs e)
        {
            try
            {

                // Ensure that the form is valid.  If not, don't close the dialog.
                if (!this.bValidateDialog())
                {
                    // The OK button's DialogResult would otherwise close the form, so None keeps
                    // it open for correction.
                    this.DialogResult = DialogResult.None;
                    return;
                }

                // Sync INI file with current control values.
                this.ini.SyncDiskToMatchCurrentControls();
            }
            catch (Exception x)
            {
                // Prompt the user about the problem they need to correct and don't close. Catch is empty because
                // message box is enough to inform use and clear exception is required because Cancel code below
                // will not get executed if exception is thrown.
                if (x.Message.Length > 0)
                {
                    MessageBox.Show(x.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Stop);
                }

                // The error is cleared so the dialog can keep going after the user has seen the
                // message.
                CSYS.iClearErrAP();
                this.DialogResult = DialogResult.None;
            }

        }


    }
}
