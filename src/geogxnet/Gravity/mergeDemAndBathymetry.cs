/*
 * A dialog collects a DEM grid, a bathymetry grid, an output grid path, an output size choice and
 * an overlap choice, and stores them under the MERGE_DEM_AND_BATHYMETRY settings group. Run
 * prepares the form and shows it only in interactive mode, then calls Execute. Execute validates
 * the input, saves the GRIDBOOL parameter group, fills that group with the form's values, runs
 * gridbool.gx as a union in batch mode, and then restores both the group and the interactive mode.
 * The OK handler writes settings to disk only after validation passes. The combo items must exist
 * before the settings are loaded into the controls.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using Ixritra.GX.Controls;
using GeoEngine.Core.GXNet;
using Ixritra.Desktop.GXNet;
using Ixritra.GX.Controls.Helpers;


namespace Ixritra.GX.Gravity {
    [Translation("gravity", "GX")]
    public class MergeDEMandBathymetry: Ixritra.GX.Controls.BaseForm {

        public MergeDEMandBathymetry() {
            InitializeComponent();
        }

        /// <summary>
        /// Passes pGeo to the base form constructor, then builds the same controls as the
        /// parameterless constructor.
        /// </summary>
        public MergeDEMandBathymetry(System.IntPtr pGeo) : base(pGeo) {
            InitializeComponent();
        }
  
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// The designer container is disposed only on an explicit Dispose, but the base class is
        /// told in every case.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// The item values, not the captions, become the SIZ and OLAP strings in Execute, so
        /// choosing Combined sends "3".
        /// </summary>
        protected override void InitializeForm() {
            base.StartGrowFormDuringTranslation();
            base.TranslateControls();

            //Size
            outputSize.AddItem(_("DEM"), 1);
            outputSize.AddItem(_("Bathymetry"), 2);
            outputSize.AddItem(_("Combined"), 3);

            // The item values are passed as OLAP; Average is 0, which matches the OVERLAP default
            // of "0".
            overlap.AddItem(_("DEM"), 1);
            overlap.AddItem(_("Bathymetry"), 2);
            overlap.AddItem(_("Average"), 0);
            // The items must be added first so that the stored SIZE and OVERLAP values can select
            // an existing entry.
            ini.RefreshControls();

            base.InitializeForm();
            base.EndGrowFormDuringTranslation();
        }

        /// <summary>
        /// Only the base checks apply, and both the OK handler and Execute depend on this result,
        /// so a check added here affects both.
        /// </summary>
        public override bool bValidateDialog(ref string strINIError, bool bUseErrorProvider) {
            bool bRet = true;

            if (!base.bValidateDialog(ref strINIError, bUseErrorProvider)) {
                bRet = false;
            }

            return bRet;
        }

        [CGX("")]
        public void Run() {

            DialogResult ret = DialogResult.OK;

            // Initialize the form
            try {
                InitializeForm();

                // When not interactive the dialog is skipped, ret stays OK, and Execute runs with
                // the stored settings.
                if (CSYS.iInteractive() != 0)
                    ret = this.ShowDialog();
            } catch (ApplicationException appEx) {

                // The application has thrown an exception!
                if (appEx.Message.Length > 0)
                    CSYS.Abort(appEx.Message);
                else
                    ret = DialogResult.Cancel;
            } catch (System.Exception e) {
                // Any exception other than ApplicationException during setup aborts with a message
                // built from it. An ApplicationException with an empty message becomes a quiet
                // cancel, which skips Execute.
                CSYS.Abort(this.CreateGXFailureMessage(e.Message));
            }

            if (ret == DialogResult.OK) {
                try {
                    Execute();
                } catch (System.Exception e) {
                    // An exception with an empty message ends the run without an abort message.
                    if (e.Message.Length > 0)
                        CSYS.Abort(e.Message);
                }
            }
        }

        /// <summary>
        /// Function to check the current database allows enough channels.
        /// </summary>
        /// <param name="maxChannles">Max channel numbers.</param>
        /// <returns>true for enough channles, false otherwise.</returns>
        private Boolean haveEnoughChannelsForImport(int maxChannles) {
            // For example, a database allowing 1000 channels passes when maxChannles is 500 and
            // fails when it is 1001.
            Boolean ret = false;
            CEDB GEDB = null;
            CDB GDB = null;

            try {
                GEDB = CEDB.Current();
                GDB = GEDB.Lock();

                // Returns false when the database allows fewer than maxChannles channels.
                if (GDB.iChansMax() >= maxChannles) {
                    ret = true;
                }
            } finally {
                // Unlocking in finally releases the database even if iChansMax throws.
                if (GEDB != null) GEDB.UnLock();
            }

            return ret;
        }

        /// <summary>
        /// Validation runs again here because a non-interactive run never passes through the OK
        /// handler.
        /// </summary>
        private void Execute() {
            string strDbError = string.Empty;
            if (!this.bValidateDialog(ref strDbError, false))
                CSYS.Abort(strDbError);

            int iInteractive = CSYS.iInteractive();

            // The register holds the caller's GRIDBOOL values until the finally block writes them
            // back, and the using block disposes it afterwards.
            using (CREG g = CREG.Create(256)) {
                try {
                    // Saving the GRIDBOOL group into g before clearing it lets the finally block
                    // restore the caller's values once the tool has run or failed.
                    CSYS.GetREG(g, "GRIDBOOL"); //Reset GX parameters to default
                    CSYS.ClearGroupParm("GRIDBOOL");

                    CSYS.SetString("GRIDBOOL", "GRD1", demGrid.strFilePath());
                    CSYS.SetString("GRIDBOOL", "GRD2", bathymetryGrid.strFilePath());
                    CSYS.SetString("GRIDBOOL", "OUT", outputGrid.strFilePath());
                    CSYS.SetString("GRIDBOOL", "BOOL", "1"); //UNION
                    // These receive the selected item values, for example "3" for Combined and "0"
                    // for Average, matching the stored defaults.
                    CSYS.SetString("GRIDBOOL", "SIZ", outputSize.strGetValue());
                    CSYS.SetString("GRIDBOOL", "OLAP", overlap.strGetValue());

                    // Batch mode stops gridbool.gx from opening its own dialog over this one; the
                    // finally block restores the caller's mode.
                    CSYS.SetInteractive(0);

                    CSYS.iRunGX("gridbool.gx");
                } finally {
                    CSYS.SetREG(g);
                    CSYS.SetInteractive(iInteractive);
                }
            }

            // A scripted run leaves the output out of the project.
            if (CSYS.iScript() == 0)
                CPROJ.iAddDocument(outputGrid.strFilePath(), "Grid", 1);
        }

        #region Windows Forms Designer generated code
        /// <summary>
        /// Five string parameters bind the grid and combo controls to the stored keys DEM,
        /// BATHYMETRY, OUTPUT, SIZE and OVERLAP. The two input grids must already exist, while the
        /// output grid must not exist and uses a save dialog.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MergeDEMandBathymetry));
            Ixritra.GX.Controls.StringParameter stringParameter1 = new Ixritra.GX.Controls.StringParameter();
            Ixritra.GX.Controls.StringParameter stringParameter2 = new Ixritra.GX.Controls.StringParameter();
            Ixritra.GX.Controls.StringParameter stringParameter3 = new Ixritra.GX.Controls.StringParameter();
            Ixritra.GX.Controls.StringParameter stringParameter4 = new Ixritra.GX.Controls.StringParameter();
            Ixritra.GX.Controls.StringParameter stringParameter5 = new Ixritra.GX.Controls.StringParameter();
            this.demGrid = new Ixritra.GX.Controls.FileEditControl();
            this.bathymetryGrid = new Ixritra.GX.Controls.FileEditControl();
            this.outputGrid = new Ixritra.GX.Controls.FileEditControl();
            this.outputSize = new Ixritra.GX.Controls.ComboBoxControl();
            this.overlap = new Ixritra.GX.Controls.ComboBoxControl();
            this.m_panelButtons = new Ixritra.GX.Controls.PanelControl();
            this.m_btnOK = new Ixritra.GX.Controls.ButtonControl();
            this.m_btnCancel = new Ixritra.GX.Controls.ButtonControl();
            this.labelControl1 = new Ixritra.GX.Controls.LabelControl();
            this.ini = new Ixritra.GX.Controls.INI(this.components);
            this.labelControl2 = new Ixritra.GX.Controls.LabelControl();
            this.labelControl3 = new Ixritra.GX.Controls.LabelControl();
            this.labelControl4 = new Ixritra.GX.Controls.LabelControl();
            this.labelControl5 = new Ixritra.GX.Controls.LabelControl();
            this.m_panelButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // demGrid
            // 
            resources.ApplyResources(this.demGrid, "demGrid");
            this.demGrid.BrowseListItems = null;
            this.demGrid.ErrorProviderBuddy = null;
            this.demGrid.FileMustExist = Ixritra.GX.Controls.FileMustExistEnum.FileExists;
            this.demGrid.Filters = new Ixritra.GX.Controls.Helpers.FileFilters[] {
        Ixritra.GX.Controls.Helpers.FileFilters.All};
            this.demGrid.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.GrowAndShrink;
            this.demGrid.INIComponent = null;
            this.demGrid.Name = "demGrid";
            this.demGrid.RequiredFileExtension = "";
            // 
            // bathymetryGrid
            // 
            resources.ApplyResources(this.bathymetryGrid, "bathymetryGrid");
            this.bathymetryGrid.BrowseListItems = null;
            this.bathymetryGrid.ErrorProviderBuddy = null;
            this.bathymetryGrid.FileMustExist = Ixritra.GX.Controls.FileMustExistEnum.FileExists;
            this.bathymetryGrid.Filters = new Ixritra.GX.Controls.Helpers.FileFilters[] {
        Ixritra.GX.Controls.Helpers.FileFilters.All};
            this.bathymetryGrid.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.GrowAndShrink;
            this.bathymetryGrid.INIComponent = null;
            this.bathymetryGrid.Name = "bathymetryGrid";
            this.bathymetryGrid.RequiredFileExtension = "";
            // 
            // outputGrid
            // 
            resources.ApplyResources(this.outputGrid, "outputGrid");
            this.outputGrid.BrowseListItems = null;
            this.outputGrid.ErrorProviderBuddy = null;
            this.outputGrid.FileMustExist = Ixritra.GX.Controls.FileMustExistEnum.FileDoesNotExist;
            this.outputGrid.FileOpenSave = Ixritra.GX.Controls.FileOpenSaveEnum.Save;
            this.outputGrid.Filters = new Ixritra.GX.Controls.Helpers.FileFilters[] {
        Ixritra.GX.Controls.Helpers.FileFilters.All};
            this.outputGrid.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.GrowAndShrink;
            this.outputGrid.INIComponent = null;
            this.outputGrid.Name = "outputGrid";
            this.outputGrid.RequiredFileExtension = "";
            // 
            // outputSize
            // 
            resources.ApplyResources(this.outputSize, "outputSize");
            this.outputSize.DataSource = null;
            this.outputSize.DefaultValue = "";
            this.outputSize.ErrorProviderBuddy = null;
            this.outputSize.Force = true;
            this.outputSize.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.GrowAndShrink;
            this.outputSize.INIComponent = null;
            this.outputSize.Name = "outputSize";
            this.outputSize.NameOrAlias = Ixritra.GX.Controls.ListItemEnum.Name;
            // 
            // overlap
            // 
            resources.ApplyResources(this.overlap, "overlap");
            this.overlap.DataSource = null;
            this.overlap.DefaultValue = "";
            this.overlap.ErrorProviderBuddy = null;
            this.overlap.Force = true;
            this.overlap.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.GrowAndShrink;
            this.overlap.INIComponent = null;
            this.overlap.Name = "overlap";
            this.overlap.NameOrAlias = Ixritra.GX.Controls.ListItemEnum.Name;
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
            // labelControl1
            // 
            this.labelControl1.BuddyControl = this.demGrid;
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.Name = "labelControl1";
            // 
            // ini
            // 
            this.ini.ContainerControl = this;
            this.ini.GroupName = "MERGE_DEM_AND_BATHYMETRY";
            this.ini.GSColorParameters = new Ixritra.GX.Controls.GSColorParameter[0];
            this.ini.IntParameters = new Ixritra.GX.Controls.IntParameter[0];
            this.ini.RealParameters = new Ixritra.GX.Controls.RealParameter[0];
            stringParameter1.BuddyControl = this.demGrid;
            stringParameter1.DefaultValue = "";
            stringParameter1.HelpDescription = "(none)";
            stringParameter1.Name = "DEM";
            stringParameter2.BuddyControl = this.bathymetryGrid;
            stringParameter2.DefaultValue = "";
            stringParameter2.HelpDescription = "(none)";
            stringParameter2.Name = "BATHYMETRY";
            stringParameter3.BuddyControl = this.outputGrid;
            stringParameter3.DefaultValue = "";
            stringParameter3.HelpDescription = "(none)";
            stringParameter3.Name = "OUTPUT";
            stringParameter4.BuddyControl = this.outputSize;
            stringParameter4.DefaultValue = "3";
            stringParameter4.HelpDescription = "(none)";
            stringParameter4.Name = "SIZE";
            stringParameter5.BuddyControl = this.overlap;
            stringParameter5.DefaultValue = "0";
            stringParameter5.HelpDescription = "(none)";
            stringParameter5.Name = "OVERLAP";
            this.ini.StringParameters = new Ixritra.GX.Controls.StringParameter[] {
        stringParameter1,
        stringParameter2,
        stringParameter3,
        stringParameter4,
        stringParameter5};
            // 
            // labelControl2
            // 
            this.labelControl2.BuddyControl = this.bathymetryGrid;
            resources.ApplyResources(this.labelControl2, "labelControl2");
            this.labelControl2.Name = "labelControl2";
            // 
            // labelControl3
            // 
            this.labelControl3.BuddyControl = this.outputGrid;
            resources.ApplyResources(this.labelControl3, "labelControl3");
            this.labelControl3.Name = "labelControl3";
            // 
            // labelControl4
            // 
            this.labelControl4.BuddyControl = this.outputSize;
            resources.ApplyResources(this.labelControl4, "labelControl4");
            this.labelControl4.Name = "labelControl4";
            // 
            // labelControl5
            // 
            this.labelControl5.BuddyControl = this.overlap;
            resources.ApplyResources(this.labelControl5, "labelControl5");
            this.labelControl5.Name = "labelControl5";
            // 
            // MergeDEMandBathymetry
            // 
            this.AcceptButton = this.m_btnOK;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.m_btnCancel;
            this.Controls.Add(this.labelControl5);
            this.Controls.Add(this.overlap);
            this.Controls.Add(this.labelControl4);
            this.Controls.Add(this.outputSize);
            this.Controls.Add(this.outputGrid);
            this.Controls.Add(this.labelControl3);
            this.Controls.Add(this.bathymetryGrid);
            this.Controls.Add(this.labelControl2);
            this.Controls.Add(this.demGrid);
            this.Controls.Add(this.labelControl1);
            this.Controls.Add(this.m_panelButtons);
            this.HelpTopicID = "geogxnet.ixritra_gx_gravity_MergeDEMandBathymetry";
            this.Name = "MergeDEMandBathymetry";
            this.m_panelButtons.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        // -------------------------------------------------------------------------
        // Event handlers
        // -------------------------------------------------------------------------

        private void m_btnOK_Click(object sender, System.EventArgs e) {
            // This validation goes through the base form's parameterless overload, which can
            // differ from the error-text path that Execute uses.
            try {
                // Setting DialogResult to None keeps the dialog open so the user can correct the
                // input.
                if (!this.bValidateDialog())
                    this.DialogResult = DialogResult.None;
                else {
                    // Settings reach disk only after validation passes.
                    ini.SyncDiskToMatchCurrentControls();
                }
            } catch (Exception ex) {
                // An exception with an empty message shows no box, but it still clears the pending
                // error and keeps the dialog open.
                if (ex.Message.Length > 0)
                    MessageBox.Show(ex.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Hand);

                // Clears the pending error so it is not reported a second time after the message
                // box.
                CSYS.iClearErrAP();
                this.DialogResult = DialogResult.None;
            }
        }

        // -------------------------------------------------------------------------
        // Controls
        // -------------------------------------------------------------------------
        private PanelControl m_panelButtons;
        private ButtonControl m_btnOK;
        private ButtonControl m_btnCancel;
        private LabelControl labelControl1;
        private FileEditControl demGrid;
        /// <summary>
        /// This control loads stored values into the controls through RefreshControls in
        /// InitializeForm and saves them through SyncDiskToMatchCurrentControls on OK.
        /// </summary>
        private INI ini;
        private FileEditControl bathymetryGrid;
        private LabelControl labelControl2;
        private FileEditControl outputGrid;
        private LabelControl labelControl3;
        private LabelControl labelControl5;
        private ComboBoxControl overlap;
        private LabelControl labelControl4;
        private ComboBoxControl outputSize;
    }
}
