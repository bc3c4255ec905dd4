/*
 * Shows a dialog for a new ArcGIS map document's file path, page size and orientation, then builds
 * that document through ArcObjects and opens it in the session. Run checks for an ArcGIS license,
 * fills the combo boxes in InitializeForm, and then either shows the dialog or, when not
 * interactive, calls ini.RefreshControls without showing it. If the result is OK, Execute
 * validates, deletes and unloads any existing file at the path, creates and saves the document,
 * writes its metadata and loads it. The INI component ties each control to a stored parameter, and
 * m_btnOK_Click writes the current values back to disk before the dialog closes.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.IO;

using Ixritra.GX.Controls;
using GeoEngine.Core.GXNet;
using Ixritra.GX.Controls.Helpers;
using Ixritra.Desktop.GXNet;
using ESRI.ArcGIS.Carto;


namespace Ixritra.GX.ArcGIS
{
    /// <summary>Create a new MXD file</summary>
    [Translation("core", "GX/ArcGIS")]
    public class NewMXD : BaseForm
	{
		//====================================================================
		// Class member variables
		//==========================================================cvc=4.5.0
        private System.ComponentModel.IContainer components;
        private Ixritra.GX.Controls.PanelControl m_panelButtons;
        private Ixritra.GX.Controls.ButtonControl m_btnOK;
        private Ixritra.GX.Controls.ButtonControl m_btnCancel;
        private Ixritra.GX.Controls.FileEditControl m_fEditControlMXD;
        private Ixritra.GX.Controls.LabelControl lblMXDName;
        /// <summary>
        /// The item order added in InitializeForm must match the SelectedIndex switch in Execute,
        /// so adding or reordering items changes which page form is used.
        /// </summary>
        private Ixritra.GX.Controls.ComboBoxControl m_cmbPageSize;
        private Ixritra.GX.Controls.LabelControl labelControl1;
        private Ixritra.GX.Controls.LabelControl labelControl2;
        /// <summary>
        /// Index 0 is Portrait and any other index is Landscape; Execute maps these to orientation
        /// values 1 and 2.
        /// </summary>
        private Ixritra.GX.Controls.ComboBoxControl m_cmbOrientation;
        /// <summary>
        /// Binds the MXD, PAGESIZE and ORIENTATION parameters of group ARCGIS_NEWMXD to the three
        /// input controls.
        /// </summary>
        private Ixritra.GX.Controls.INI ini;


        //====================================================================
        // Class constructor and destructor 
        //==========================================================cvc=6.0.0
        /// <summary>
        /// Class constructor Ixritra_GX_ArcGIS_NewMXD
        /// </summary>
        public NewMXD()
            : base()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}


        /// <summary>
        /// Class constructor Ixritra_GX_ArcGIS_NewMXD from gx pointer
        /// </summary>
        /// <param name="pGeo">GXNetHandle pointer</param>
        public NewMXD(IntPtr pGeo) : base(pGeo) {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }


        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Managed components are released only on an explicit Dispose, not from a finalizer.
            if (disposing)
            {
                if(components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }



		//====================================================================
		// Class public methods
		//==========================================================cvc=2.0.0
        #region class methods


        // 
        //------------------------------------------------------------------
        /// <summary>
        /// Initialize the user dialog
        /// </summary>
		protected override void InitializeForm() {

            // Bracketing with EndGrowFormDuringTranslation lets the form resize while translated
            // labels and combo items are applied.
            StartGrowFormDuringTranslation();

            TranslateControls();

			base.InitializeForm(); // Read and apply the settings from the INI file

            // One list is filled for the page sizes, cleared, then refilled for the orientations,
            // and disposed at the end.
            CLST cmbItemPageSizes = CLST.Create(128);

            
            // The second argument is the alias; combos use ALIAS mode, so INI defaults such as
            // "LETTER" must match these aliases.
            cmbItemPageSizes.AddItem(_("Letter - 8.5in x 11in."), "LETTER");
            cmbItemPageSizes.AddItem(_("Legal - 8.5in x 14in."), "LEGAL");
            cmbItemPageSizes.AddItem(_("Tabloid - 11in x 17in."), TranslateForm._n("Tabloid"));
            cmbItemPageSizes.AddItem(_("C - 17in x 22in."), "C");
            cmbItemPageSizes.AddItem(_("D - 22in x 34in."), "D");
            cmbItemPageSizes.AddItem(_("E - 34in x 44in."), "E");
            cmbItemPageSizes.AddItem(_("Metric A5 - 148mm x 210mm."), "A5");
            cmbItemPageSizes.AddItem(_("Metric A4 - 210mm x 297mm."), "A4");
            cmbItemPageSizes.AddItem(_("Metric A3 - 297mm x 420mm."), "A3");
            cmbItemPageSizes.AddItem(_("Metric A2 - 420mm x 594mm."), "A2");
            cmbItemPageSizes.AddItem(_("Metric A1 - 594mm x 841mm."), "A1");
            cmbItemPageSizes.AddItem(_("Metric A0 - 841mm x 1189mm."), "A0");

			// combo box entries
			m_cmbPageSize.Init(cmbItemPageSizes , (int) ListItemEnum.ALIAS); // pass a cLST to the combobox control 
            // Page-size items are cleared only after m_cmbPageSize.Init has received them, so the
            // same list can hold the orientation entries.
            cmbItemPageSizes.Clear();

            cmbItemPageSizes.AddItem(_("Portrait"), "PORTRAIT");
            cmbItemPageSizes.AddItem(_("Landscape"), "LANDSCAPE");

            // Step 2: combo box entries
			m_cmbOrientation.Init(cmbItemPageSizes , (int) ListItemEnum.ALIAS); // pass a cLST to the combobox control 
            ((CHANDLE)cmbItemPageSizes).Dispose();

            EndGrowFormDuringTranslation();

        }

        // 
        //==================================================================
        /// <summary>
        /// Check all the controls for complience to what is expected
        /// </summary>
        /// <param name="strINIError"></param>
        /// <param name="bUseErrorProvider"></param>
        /// <returns></returns>
		public override bool bValidateDialog(ref string strINIError, bool bUseErrorProvider) {

			bool status = true;
			// Extra checks specific to this dialog would go after this base call and set status to
			// false.
			if(!base.bValidateDialog(ref strINIError, bUseErrorProvider)) { // don't let the form error provider pop up, this is first for timing
				status = false;
			}
            return status;
        }

        // Step 5. public method to run the form 
        //------------------------------------------------------------------
        /// <summary>
        /// Show the dialog and on return, execute Execute() if OK was pressed
        /// </summary>
		[CGX()]
        public void Run() {

            // Stays OK in non-interactive runs, so Execute runs with the values from
            // ini.RefreshControls.
            DialogResult result = DialogResult.OK;

            try {

                // make sure an ArcGIS license is available, if not get out quick

                if (CSYS.iCheckArcLicense() == 0) { // no license means  no ability to inport data as well
                    // Interactive users get a message box and the tool is cancelled; otherwise the
                    // session is aborted with the same text.
                    if (CSYS.iInteractive() != 0) {
                        MessageBox.Show(ArcGISVersionUtil.ErrorMessageForNoArcLicense, _("Ixritra Error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                        CSYS.Cancel();
                    }
                    else {
                        CSYS.Abort(ArcGISVersionUtil.ErrorMessageForNoArcLicense);
                    }
                }


				InitializeForm();
                
                if (CSYS.iInteractive() != 0)
                    result = this.ShowDialog();
                else
                    this.ini.RefreshControls();


            }
            catch (ApplicationException e) {
                // An ApplicationException with an empty message counts as a quiet cancel, so
                // Execute is skipped.
                if (e.Message.Length > 0)
                    CSYS.Abort(e.Message);
                else
                    result = DialogResult.Cancel;

            }
            catch (Exception unhandled) {
                CSYS.Abort(CreateGXFailureMessage(unhandled.Message));
            }

            // Cancel from the dialog or the empty-message case skips Execute.
            if (result == DialogResult.OK) {
                try {
                    this.Execute();
                }
                catch (Exception unhandled2) {
                    // Exceptions from Execute with an empty message are dropped without aborting.
                    if(unhandled2.Message.Length > 0) {
                        CSYS.Abort(unhandled2.Message);
                    }
                }
            }


        }


        // 
        //==================================================================
        /// <summary>
        /// Execution of the tool
        /// </summary>
        private void Execute()
        {

            string strProjError = String.Empty;
            // Validation runs again here because non-interactive runs never pass through the OK
            // button handler.
            if (!this.bValidateDialog(ref strProjError, false)) {
                CSYS.Abort(strProjError);
            }

            string szFile = String.Empty;
            m_fEditControlMXD.GetFilePath(ref szFile);

            // An existing file is unloaded first if the session has it open, then deleted, so
            // MapDocument.New writes a fresh document at that path.
            if (File.Exists(szFile)) {
                if (CEMXD.iLoaded(szFile) != 0) { // check if it's already loaded
                    CEMXD.UnLoad(szFile);
                }
                File.Delete(szFile); // finally, delete the file
            }


            // Create the ESRI MXD document, translate the data from the tool form
            // into an esri mdx document, save it an open it.

            int pageSizeIndex = m_cmbPageSize.SelectedIndex;
            // Letter is only a starting value; every index from 0 to 11 is set explicitly, and any
            // other index, including -1 for no selection, goes to the abort in the default case.
            esriPageFormID m_pageSize = esriPageFormID.esriPageFormLetter;
            switch (pageSizeIndex) {
                case 0: m_pageSize = esriPageFormID.esriPageFormLetter; break;
                case 1: m_pageSize = esriPageFormID.esriPageFormLegal; break;
                case 2: m_pageSize = esriPageFormID.esriPageFormTabloid; break;
                case 3: m_pageSize = esriPageFormID.esriPageFormC; break;
                case 4: m_pageSize = esriPageFormID.esriPageFormD; break;
                case 5: m_pageSize = esriPageFormID.esriPageFormE; break;
                case 6: m_pageSize = esriPageFormID.esriPageFormA5; break;
                case 7: m_pageSize = esriPageFormID.esriPageFormA4; break;
                case 8: m_pageSize = esriPageFormID.esriPageFormA3; break;
                case 9: m_pageSize = esriPageFormID.esriPageFormA2; break;
                case 10: m_pageSize = esriPageFormID.esriPageFormA1; break;
                case 11: m_pageSize = esriPageFormID.esriPageFormA0; break;
                default: CSYS.Abort(_("Invalid Page ID")); break;
            }

            MapDocument m_newDoc = new MapDocumentClass();
            m_newDoc.New(szFile);

            m_newDoc.PageLayout.Page.FormID = m_pageSize;
            // For example, SelectedIndex 1 (Landscape) gives 2, and 0 (Portrait) gives 1.
            m_newDoc.PageLayout.Page.Orientation = (short)(m_cmbOrientation.SelectedIndex == 0 ? 1 : 2);

            IGraphicsContainer m_graphicsContainer = (IGraphicsContainer)m_newDoc.PageLayout;
            // Removes all graphic elements from the layout of the new document.
            m_graphicsContainer.DeleteAllElements();

            IActiveView activeView = (IActiveView)m_newDoc.PageLayout;
            // The focus map gets a translated name instead of the one the document starts with.
            activeView.FocusMap.Name = TranslateForm._n("Layers");

            // Makes the page layout the active view of the saved document.
            m_newDoc.SetActiveView(activeView);

            // The document is saved and closed before metadata creation and loading, which both
            // work from the file path.
            m_newDoc.Save(true, false);
            m_newDoc.Close();

            CMXD.CreateMetadata(szFile);


            // Opens the saved file in the session, and the only step after the document is
            // written.
            CEMXD.Load(szFile); // open the MXD in ixritra and and ArcMap


            return;
        }

        // 
        //==================================================================
		private void m_btnOK_Click(object sender, System.EventArgs e) {
			try {
				// Leaving DialogResult as None keeps the dialog open so the user can fix the
				// input.
				if (!this.bValidateDialog()) {
					this.DialogResult = DialogResult.None;
					return;
				}
				// Writes the control values to the INI group; per the existing note, this is also
				// where the file names are checked on OK.
				this.ini.SyncDiskToMatchCurrentControls(); // require this to get file names checked on OK

			} catch (Exception ex) {
                if (ex.Message.Length > 0) {
                    MessageBox.Show(ex.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
                // After the error is shown, the pending error state is cleared and the dialog
                // stays open for another try.
                CSYS.iClearErrAP();
				this.DialogResult = DialogResult.None;
			}
        }

        #endregion

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NewMXD));
            Ixritra.GX.Controls.StringParameter stringParameter1 = new Ixritra.GX.Controls.StringParameter();
            Ixritra.GX.Controls.StringParameter stringParameter2 = new Ixritra.GX.Controls.StringParameter();
            Ixritra.GX.Controls.StringParameter stringParameter3 = new Ixritra.GX.Controls.StringParameter();
            this.m_fEditControlMXD = new Ixritra.GX.Controls.FileEditControl();
            this.m_cmbPageSize = new Ixritra.GX.Controls.ComboBoxControl();
            this.m_cmbOrientation = new Ixritra.GX.Controls.ComboBoxControl();
            this.m_panelButtons = new Ixritra.GX.Controls.PanelControl();
            this.m_btnOK = new Ixritra.GX.Controls.ButtonControl();
            this.m_btnCancel = new Ixritra.GX.Controls.ButtonControl();
            this.lblMXDName = new Ixritra.GX.Controls.LabelControl();
            this.labelControl1 = new Ixritra.GX.Controls.LabelControl();
            this.labelControl2 = new Ixritra.GX.Controls.LabelControl();
            this.ini = new Ixritra.GX.Controls.INI(this.components);
            this.m_panelButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_fEditControlMXD
            // 
            resources.ApplyResources(this.m_fEditControlMXD, "m_fEditControlMXD");
            this.m_fEditControlMXD.ErrorProviderBuddy = null;
            this.m_fEditControlMXD.FileMustBeWriteable = Ixritra.GX.Controls.FileMustBeWriteableEnum.WRITEABLE;
            this.m_fEditControlMXD.FileOpenSave = Ixritra.GX.Controls.FileOpenSaveEnum.SAVE;
            this.m_fEditControlMXD.Filters = new Ixritra.GX.Controls.Helpers.FileFilters[] {
        Ixritra.GX.Controls.Helpers.FileFilters.MXD};
            this.m_fEditControlMXD.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.WIDTH;
            this.m_fEditControlMXD.Name = "m_fEditControlMXD";
            // 
            // m_cmbPageSize
            // 
            resources.ApplyResources(this.m_cmbPageSize, "m_cmbPageSize");
            this.m_cmbPageSize.DataSource = null;
            this.m_cmbPageSize.DefaultValue = "Letter - 8.5in x 11in.";
            this.m_cmbPageSize.ErrorProviderBuddy = null;
            this.m_cmbPageSize.Force = true;
            this.m_cmbPageSize.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.WIDTH;
            this.m_cmbPageSize.Name = "m_cmbPageSize";
            this.m_cmbPageSize.NameOrAlias = Ixritra.GX.Controls.ListItemEnum.ALIAS;
            this.m_cmbPageSize.Required = true;
            // 
            // m_cmbOrientation
            // 
            resources.ApplyResources(this.m_cmbOrientation, "m_cmbOrientation");
            this.m_cmbOrientation.DataSource = null;
            this.m_cmbOrientation.DefaultValue = "Portrait";
            this.m_cmbOrientation.ErrorProviderBuddy = null;
            this.m_cmbOrientation.Force = true;
            this.m_cmbOrientation.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.WIDTH;
            this.m_cmbOrientation.Name = "m_cmbOrientation";
            this.m_cmbOrientation.NameOrAlias = Ixritra.GX.Controls.ListItemEnum.ALIAS;
            this.m_cmbOrientation.Required = true;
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
            this.m_btnOK.MaximumSize = new System.Drawing.Size(1000, 23);
            this.m_btnOK.MinimumSize = new System.Drawing.Size(20, 23);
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
            this.m_btnCancel.MaximumSize = new System.Drawing.Size(1000, 23);
            this.m_btnCancel.MinimumSize = new System.Drawing.Size(20, 23);
            this.m_btnCancel.Name = "m_btnCancel";
            this.m_btnCancel.RealMaximumSize = new System.Drawing.Size(1000, 23);
            this.m_btnCancel.RealMinimumSize = new System.Drawing.Size(20, 23);
            this.m_btnCancel.UseVisualStyleBackColor = true;
            // 
            // lblMXDName
            // 
            this.lblMXDName.BuddyControl = this.m_fEditControlMXD;
            resources.ApplyResources(this.lblMXDName, "lblMXDName");
            this.lblMXDName.Name = "lblMXDName";
            // 
            // labelControl1
            // 
            this.labelControl1.BuddyControl = this.m_cmbPageSize;
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.Name = "labelControl1";
            // 
            // labelControl2
            // 
            this.labelControl2.BuddyControl = this.m_cmbOrientation;
            resources.ApplyResources(this.labelControl2, "labelControl2");
            this.labelControl2.Name = "labelControl2";
            // 
            // ini
            // 
            this.ini.ContainerControl = this;
            this.ini.GroupName = "ARCGIS_NEWMXD";
            this.ini.GSColorParameters = new Ixritra.GX.Controls.GSColorParameter[0];
            this.ini.IntParameters = new Ixritra.GX.Controls.IntParameter[0];
            this.ini.RealParameters = new Ixritra.GX.Controls.RealParameter[0];
            stringParameter1.BuddyControl = this.m_fEditControlMXD;
            stringParameter1.DefaultValue = "";
            stringParameter1.HelpDescription = "(none)";
            stringParameter1.Name = "MXD";
            stringParameter2.BuddyControl = this.m_cmbPageSize;
            stringParameter2.DefaultValue = "LETTER";
            stringParameter2.HelpDescription = "(none)";
            stringParameter2.Name = "PAGESIZE";
            stringParameter3.BuddyControl = this.m_cmbOrientation;
            stringParameter3.DefaultValue = "PORTRAIT";
            stringParameter3.HelpDescription = "(none)";
            stringParameter3.Name = "ORIENTATION";
            this.ini.StringParameters = new Ixritra.GX.Controls.StringParameter[] {
        stringParameter1,
        stringParameter2,
        stringParameter3};
            // 
            // $this
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.labelControl2);
            this.Controls.Add(this.m_cmbOrientation);
            this.Controls.Add(this.labelControl1);
            this.Controls.Add(this.m_cmbPageSize);
            this.Controls.Add(this.m_fEditControlMXD);
            this.Controls.Add(this.lblMXDName);
            this.Controls.Add(this.m_panelButtons);
            this.HelpTopicID = "geogxnet.Ixritra_GX_ArcGIS_NewMXD";
            this.Name = "NewMXD";
            this.m_panelButtons.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
