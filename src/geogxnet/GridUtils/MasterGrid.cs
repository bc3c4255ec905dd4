/*
 * Creates a grid file of NX by NY cells, fills it with the constant from the Value control, then
 * runs gridstat.gx to edit that file's properties. Run is the entry point: it shows the dialog, or
 * in a non-interactive session loads the controls from the saved MASTER_GRID parameters, and only
 * an OK result leads on to Execute. The OK button validates the controls and writes them back to
 * those saved parameters, so a later non-interactive run uses the values last accepted in the
 * dialog. The img and pg fields hold the open grid only while Execute runs.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Resources;
using Ixritra.GX.Controls;
using Ixritra.GX.Controls.Helpers;
using GeoEngine.Core.GXNet;
using Ixritra.GX.Controls;

using Ixritra.Desktop.GXNet;
using GeoEngine.Core.GXNet;

namespace Ixritra.GX.GridUtils
{
    [TranslationAttribute("core", "GX/Grid")]
    public class MasterGrid : BaseForm
    {
        /// <summary>
        /// Grid file opened in Execute and released by DisposeGxnetResources.
        /// </summary>
        CIMG img;
        /// <summary>
        /// Handle obtained from img by GethPG and filled with the constant; it is released before
        /// img.
        /// </summary>
        CPG pg;

        public MasterGrid()
        {
            InitializeComponent();
        }

        public MasterGrid(System.IntPtr pGeo) : base(pGeo)
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                    components.Dispose();
            }

            base.Dispose(disposing);
        }
       
        /// <summary>
        /// Translation and the base initialization both run inside the
        /// Start/EndGrowFormDuringTranslation pair. Run calls this before it either shows the
        /// dialog or refreshes the controls from saved parameters.
        /// </summary>
        protected override void  InitializeForm()
		{
			StartGrowFormDuringTranslation();
			
			TranslateControls();
			
			base.InitializeForm();
			
			EndGrowFormDuringTranslation();
		}
		
        /// <summary>
        /// Adds no checks of its own, so the result is the base validation's result. Execute calls
        /// it again with the error provider off and aborts with the message it returns.
        /// </summary>
        public override bool bValidateDialog(ref string strINIError, bool bUseErrorProvider)
        {
            bool bValid = true;

            if ( !base.bValidateDialog(ref strINIError, bUseErrorProvider) )
                bValid = false;

            return bValid;
        }
        
        /// <summary>
        /// Startup and execution failures both go through CSYS.Abort. A cancelled dialog, or an
        /// ApplicationException with an empty message, skips Execute.
        /// </summary>
        [CGXAttribute ("")]
        public void Run()
		{
			System.Windows.Forms.DialogResult dlgResult = DialogResult.OK;

            // Run
			try 
            {
			    // Initialize the dialog
			    InitializeForm();

                // if not interactive, just apply ini file without UI
                if (CSYS.iInteractive() == 0)
                {
                    // Without a dialog, the controls take their values from the saved MASTER_GRID
                    // parameters, and Execute then works from those.
                    paramGroupMASTER_GRID.RefreshControls();
                }
				else
                {
				    // Show the modal dialog.
				    dlgResult = this.ShowDialog();
                }
			}
			catch (ApplicationException err)
			{
				// An ApplicationException with an empty message is treated as a cancel rather than
				// a failure, so no abort message is raised.
				if (err.Message.Length>0)
					CSYS.Abort(err.Message);
				else
					dlgResult = DialogResult.Cancel;
			}
			catch (System.Exception err)
			{
				// Any other exception has its message wrapped by CreateGXFailureMessage before the
				// abort.
				CSYS.Abort(CreateGXFailureMessage(err.Message));
			}

			// Execute my business logic.
			if (dlgResult==DialogResult.OK)
			{
				try
				{
					Execute();
				}
				catch (System.Exception err)
				{
					// Exceptions with an empty message end silently, without an abort.
					if (err.Message.Length>0)
						CSYS.Abort(err.Message);
				}
			}
		}
		
		private void Execute()
		{	
			string strError = String.Empty;

            // re-validate the dialog here (we do not check for cancel as this would
            // have been cause to abort in shutdown
            //
            if (!bValidateDialog(ref strError, false))
            {
                CSYS.Abort(strError);
            }

            try
            {
                // The file name comes from OutputGrid and the dimensions from NX and NY. The pg
                // handle taken from it is what FillValue writes through.
                img = CIMG.CreateNewFile(5, 1, NX.CurrentValue(), NY.CurrentValue(), OutputGrid.CurrentValue());
                pg = img.GethPG();

                CPGU.FillValue(pg, Value.CurrentValue());

                // Releases the grid handles before gridstat.gx runs on the same output file. The
                // finally block calls this again.
                DisposeGxnetResources();

				OpenGridPropertiesModifyGX();

                if (CSYS.iInteractive() == 1)
                {
                    // The grid is added to the project only in an interactive session.
                    CPROJ.iAddDocument(OutputGrid.CurrentValue(), TranslateForm._n("Grid"), 1);
                }

            }
            finally
            {
                // Runs even when creation, the fill or gridstat.gx throws, so the handles are
                // released before Run's catch sees the exception. The null checks cover a throw
                // from CreateNewFile before img is set.
                DisposeGxnetResources();
            }


        }

		/// <summary>
		/// Hands the settings to gridstat.gx through the GRIDSTAT group, so all of them must be set
		/// before iRunGX starts it.
		/// </summary>
		private void OpenGridPropertiesModifyGX()
		{
			// These GRIDSTAT settings make gridstat.gx skip its own dialog and only modify the
			// properties of the grid just created.
			CSYS.SetInt(TranslateForm._n("GRIDSTAT"), TranslateForm._n("SKIP_GRID_DIALOG"), 1);

			// Points gridstat.gx at the file that Execute has just written.
			CSYS.SetString(TranslateForm._n("GRIDSTAT"), TranslateForm._n("GRID"), OutputGrid.CurrentValue());

			CSYS.SetInt(TranslateForm._n("GRIDSTAT"), TranslateForm._n("MODIFY_ONLY"), 1);
			
			CSYS.iRunGX(TranslateForm._n("gridstat.gx"));
		}

        private void DisposeGxnetResources()
        {
            // pg is obtained from img, so it is released first.
            if (pg != null) pg.Dispose();
            if (img != null) img.Dispose();
        }

        /// <summary>
        /// Runs before the form closes with the button's OK result. Any path that sets DialogResult
        /// to None keeps the dialog on screen.
        /// </summary>
        private void m_btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                if (!bValidateDialog())
                {
                    // m_btnOK has DialogResult OK, which would close the form. Resetting it to
                    // None keeps the dialog open so the user can correct the input.
                    this.DialogResult = DialogResult.None;
                    return;
                }

                // Saves the accepted control values, so a non-interactive run can reuse them
                // later.
                paramGroupMASTER_GRID.SyncDiskToMatchCurrentControls();
            }
            catch (System.Exception err)
            {
                if (err.Message.Length > 0)
                {
                    System.Windows.Forms.MessageBox.Show(err.Message, this.Text, System.Windows.Forms.MessageBoxButtons.OK,
                        System.Windows.Forms.MessageBoxIcon.Error);
                }

                // Clears the pending error state after the message is shown, so that a later
                // attempt starts clean.
                CSYS.iClearErrAP();
                // An exception while validating or saving also keeps the dialog open.
                this.DialogResult = DialogResult.None;
            }
        }

		/// <summary>
		/// Binds each MASTER_GRID parameter to its control: NX_INT to NX, NY_INT to NY,
		/// CONSTANT_DVALUE to Value and OUPUT_GRID to OutputGrid. These bindings are how
		/// RefreshControls and SyncDiskToMatchCurrentControls move values between the controls and
		/// the saved parameters.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MasterGrid));
            Ixritra.GX.Controls.IntParameter nX_INTParameter = new Ixritra.GX.Controls.IntParameter();
            Ixritra.GX.Controls.IntParameter nY_INTParameter = new Ixritra.GX.Controls.IntParameter();
            Ixritra.GX.Controls.RealParameter cONSTANT_DVALUEParameter = new Ixritra.GX.Controls.RealParameter();
            Ixritra.GX.Controls.StringParameter oUPUT_GRIDParameter = new Ixritra.GX.Controls.StringParameter();
            this.NX = new Ixritra.GX.Controls.EditIntControl();
            this.NY = new Ixritra.GX.Controls.EditIntControl();
            this.Value = new Ixritra.GX.Controls.EditRealControl();
            this.OutputGrid = new Ixritra.GX.Controls.FileEditControl();
            this.labelForNX = new Ixritra.GX.Controls.LabelControl();
            this.labelForNY = new Ixritra.GX.Controls.LabelControl();
            this.labelForConstantValue = new Ixritra.GX.Controls.LabelControl();
            this.labelForOuputGrid = new Ixritra.GX.Controls.LabelControl();
            this.m_panelButtons = new Ixritra.GX.Controls.PanelControl();
            this.m_btnOK = new Ixritra.GX.Controls.ButtonControl();
            this.m_btnCancel = new Ixritra.GX.Controls.ButtonControl();
            this.paramGroupMASTER_GRID = new Ixritra.GX.Controls.INI(this.components);
            this.m_panelButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // NX
            // 
            resources.ApplyResources(this.NX, "NX");
            this.NX.DefaultValue = -2147483647;
            this.NX.ErrorProviderBuddy = null;
            this.NX.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.GrowHorizontallyWithParentsFamily;
            this.NX.MaximumLength = 32767;
            this.NX.MaximumValue = -2147483647;
            this.NX.MaximumValueInclusive = true;
            this.NX.MinimumValue = 1;
            this.NX.MinimumValueInclusive = true;
            this.NX.Name = "NX";
            // 
            // NY
            // 
            resources.ApplyResources(this.NY, "NY");
            this.NY.DefaultValue = -2147483647;
            this.NY.ErrorProviderBuddy = null;
            this.NY.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.GrowHorizontallyWithParentsFamily;
            this.NY.MaximumLength = 32767;
            this.NY.MaximumValue = -2147483647;
            this.NY.MaximumValueInclusive = true;
            this.NY.MinimumValue = 1;
            this.NY.MinimumValueInclusive = true;
            this.NY.Name = "NY";
            // 
            // Value
            // 
            resources.ApplyResources(this.Value, "Value");
            this.Value.ButtonImage = null;
            this.Value.DefaultValue = -1E+32;
            this.Value.ErrorProviderBuddy = null;
            this.Value.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.GrowHorizontallyWithParentsFamily;
            this.Value.MaximumLength = 32767;
            this.Value.MaximumValue = -1E+32D;
            this.Value.MinimumValue = -1E+32D;
            this.Value.Name = "Value";
            // 
            // OutputGrid
            // 
            resources.ApplyResources(this.OutputGrid, "OutputGrid");
            this.OutputGrid.ErrorProviderBuddy = null;
            this.OutputGrid.FileMustBeWriteable = Ixritra.GX.Controls.FileMustBeWriteableEnum.Enabled;
            this.OutputGrid.FileMustExist = Ixritra.GX.Controls.FileMustExistEnum.Disabled;
            this.OutputGrid.FileOpenSave = Ixritra.GX.Controls.FileOpenSaveEnum.Save;
            this.OutputGrid.Filters = new Ixritra.GX.Controls.Helpers.FileFilters[] {
        Ixritra.GX.Controls.Helpers.FileFilters.Geogrid_files};
            this.OutputGrid.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.GrowHorizontallyWithParentsFamily;
            this.OutputGrid.Name = "OutputGrid";
            // 
            // labelForNX
            // 
            this.labelForNX.BuddyControl = this.NX;
            resources.ApplyResources(this.labelForNX, "labelForNX");
            this.labelForNX.Name = "labelForNX";
            // 
            // labelForNY
            // 
            this.labelForNY.BuddyControl = this.NY;
            resources.ApplyResources(this.labelForNY, "labelForNY");
            this.labelForNY.Name = "labelForNY";
            // 
            // labelForConstantValue
            // 
            this.labelForConstantValue.BuddyControl = this.Value;
            resources.ApplyResources(this.labelForConstantValue, "labelForConstantValue");
            this.labelForConstantValue.Name = "labelForConstantValue";
            // 
            // labelForOuputGrid
            // 
            this.labelForOuputGrid.BuddyControl = this.OutputGrid;
            resources.ApplyResources(this.labelForOuputGrid, "labelForOuputGrid");
            this.labelForOuputGrid.Name = "labelForOuputGrid";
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
            this.m_btnOK.BuddyControl = null;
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
            this.m_btnCancel.BuddyControl = null;
            this.m_btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_btnCancel.MaximumSize = new System.Drawing.Size(1000, 23);
            this.m_btnCancel.MinimumSize = new System.Drawing.Size(20, 23);
            this.m_btnCancel.Name = "m_btnCancel";
            this.m_btnCancel.RealMaximumSize = new System.Drawing.Size(1000, 23);
            this.m_btnCancel.RealMinimumSize = new System.Drawing.Size(20, 23);
            this.m_btnCancel.UseVisualStyleBackColor = true;
            // 
            // paramGroupMASTER_GRID
            // 
            this.paramGroupMASTER_GRID.ContainerControl = this;
            this.paramGroupMASTER_GRID.GroupName = "MASTER_GRID";
            this.paramGroupMASTER_GRID.GSColorParameters = new Ixritra.GX.Controls.GSColorParameter[0];
            nX_INTParameter.BuddyControl = this.NX;
            nX_INTParameter.DefaultValue = 0;
            nX_INTParameter.HelpDescription = "Number of elements in the X direction.";
            nX_INTParameter.Name = "NX_INT";
            nY_INTParameter.BuddyControl = this.NY;
            nY_INTParameter.DefaultValue = 0;
            nY_INTParameter.HelpDescription = "Number of elements in the Y direction.";
            nY_INTParameter.Name = "NY_INT";
            this.paramGroupMASTER_GRID.IntParameters = new Ixritra.GX.Controls.IntParameter[] {
        nX_INTParameter,
        nY_INTParameter};
            cONSTANT_DVALUEParameter.BuddyControl = this.Value;
            cONSTANT_DVALUEParameter.DefaultValue = -1E+32;
            cONSTANT_DVALUEParameter.HelpDescription = "Constant Value";
            cONSTANT_DVALUEParameter.Name = "CONSTANT_DVALUE";
            this.paramGroupMASTER_GRID.RealParameters = new Ixritra.GX.Controls.RealParameter[] {
        cONSTANT_DVALUEParameter};
            oUPUT_GRIDParameter.BuddyControl = this.OutputGrid;
            oUPUT_GRIDParameter.DefaultValue = "";
            oUPUT_GRIDParameter.HelpDescription = "Ouput Voxel Name";
            oUPUT_GRIDParameter.Name = "OUPUT_GRID";
            this.paramGroupMASTER_GRID.StringParameters = new Ixritra.GX.Controls.StringParameter[] {
        oUPUT_GRIDParameter};
            // 
            // MasterGrid
            // 
            this.AcceptButton = this.m_btnOK;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.m_btnCancel;
            this.Controls.Add(this.Value);
            this.Controls.Add(this.labelForConstantValue);
            this.Controls.Add(this.NY);
            this.Controls.Add(this.labelForNY);
            this.Controls.Add(this.NX);
            this.Controls.Add(this.labelForNX);
            this.Controls.Add(this.OutputGrid);
            this.Controls.Add(this.labelForOuputGrid);
            this.Controls.Add(this.m_panelButtons);
            this.HelpTopicID = "gmsgxnet.Utils_Create_Master_Grid";
            this.Name = "MasterGrid";
            this.m_panelButtons.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        /// <summary>
        /// Owns paramGroupMASTER_GRID, which is created with this container, and is disposed in
        /// Dispose.
        /// </summary>
        private IContainer components;

        private PanelControl m_panelButtons;
        private ButtonControl m_btnOK;
        private ButtonControl m_btnCancel;
        EditRealControl Value;
        LabelControl labelForConstantValue;
        EditIntControl NY;
        LabelControl labelForNY;
        EditIntControl NX;
        LabelControl labelForNX;
        FileEditControl OutputGrid;
        LabelControl labelForOuputGrid;
        private INI paramGroupMASTER_GRID;
	}
}
