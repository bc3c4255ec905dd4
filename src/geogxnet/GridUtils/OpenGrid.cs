/*
 * Shows a dialog that asks for one existing grid file and stores the choice under the INI
 * parameter "GRID". Run is the entry point, and it calls InitializeForm first. InitializeForm
 * applies the optional title, group name and button texts, then fills the file control from the
 * stored GRID value. Run then either shows the dialog modally, when the session is interactive, or
 * only refreshes the controls from the INI. On OK the dialog is validated and the control values
 * are written to disk. The four text properties must be set before Run, because they are read only
 * during InitializeForm.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Ixritra.GX.Controls;
using GeoEngine.Core.GXNet; // Added for CGXAttribute
using Ixritra.GX.Controls.Helpers;

namespace Ixritra.GX.GridUtils
{         
    /// <summary>
    /// Task dialog for GRID function.
    /// </summary>
    [Translation("core", "GX/Grid")]
    class OpenGrid : BaseForm
    {
        /// <summary>
        /// Task DialogTitle (set this before calling RUN())
        /// </summary>
        public string DialogTitle { set; get; }
        /// <summary>
        /// Task GX group name for the INI file (set this before calling RUN())
        /// </summary>
        public string GXGroupName { set; get; }
        /// <summary>
        /// Text for before calling RUN())
        /// </summary>
        public string OKButtonText { set; get; }
        /// <summary>
        /// Replaces the Cancel button caption when it is not blank; like the other properties, it
        /// is read only in InitializeForm.
        /// </summary>
        public string CancelButtonText { set; get; }

        /// <summary>
        /// Constructor.
        /// </summary>
        public OpenGrid()
            : base()
        {
            InitializeComponent();
            TranslateControls();
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="pGeo">Pointer to a C GEO structure.</param>        
        public OpenGrid(IntPtr pGeo) 
            : base(pGeo)
        {          
            InitializeComponent();
            TranslateControls();          
        }

        /// <summary>
        /// Dispose of the object.
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Initialize any custom settings on the form.
        /// </summary>
        protected override void InitializeForm()
        {
            base.InitializeForm();

            //This makes form layout easier in visual studio (forbids hard coded sizes on controls).

            StartGrowFormDuringTranslation();

            if (!String.IsNullOrWhiteSpace(DialogTitle))
                this.Text = DialogTitle;

            // The group is changed before the GRID history is read below, so both the prefill and
            // later saves use the caller's group instead of the designer default "GRIDSTAT".
            if (!String.IsNullOrWhiteSpace(GXGroupName))
                this.ini.GroupName = GXGroupName;

            if (!String.IsNullOrWhiteSpace(OKButtonText))
                this.m_btnOK.Text = OKButtonText;

            if (!String.IsNullOrWhiteSpace(CancelButtonText))
                this.m_btnCancel.Text = CancelButtonText;

            TranslateControls();

			//Fill in default grids from history
			string strDisplayGrid = String.Empty;
			// strDisplayGrid starts empty, so the control receives an empty string if nothing is
			// read into it.
			GeoEngine.Core.GXNet.CSYS.GtString(this.ini.GroupName, TranslateForm._n("GRID"), ref strDisplayGrid);
			this.fileEditControlGrid.SetCurrentValue(strDisplayGrid);

            //Gives the form control back to the derived classes for last layout tweak.
            EndGrowFormDuringTranslation();
        }

        /// <summary>
        /// Adds no checks of its own; it returns false exactly when base validation fails, which
        /// leaves any error text in strINIError.
        /// </summary>
        public override bool bValidateDialog(ref string strINIError, bool bUseErrorProvider)           
        {
            bool bRetVal = true;
            // Validate against dialog INI constraints.           
            if (base.bValidateDialog(ref strINIError, bUseErrorProvider) == false)
                bRetVal = false;

            return bRetVal;
        }

        /// <summary>
        /// Entry point from legacy VVJ/GX RUN method.  Displays dialog.
        /// </summary>
        [CGXAttribute("")]
        public void Run()
        {
            // Defaults to OK, so a non-interactive run, or an interactive one the user accepts,
            // does not reach CSYS.Cancel at the end.
            DialogResult ret = DialogResult.OK;
            try
            {
                InitializeForm();
              
                // A nonzero value means interactive. Otherwise no dialog is shown, and the
                // controls are only refreshed from the stored INI values.
                if (GeoEngine.Core.GXNet.CSYS.iInteractive() != 0)
                {
                    ret = this.ShowDialog();
                }
                else
                {
                    this.ini.RefreshControls();
                }
            }
            catch (ApplicationException exc)
            {
                // An ApplicationException with an empty message counts as a quiet cancel; one with
                // text aborts using that text.
                if (exc.Message.Length > 0)
                    GeoEngine.Core.GXNet.CSYS.Abort(exc.Message);
                else
                    ret = DialogResult.Cancel;
            }
            catch (Exception exc)
            {
                GeoEngine.Core.GXNet.CSYS.Abort(CreateGXFailureMessage(exc.Message));
            }

            // Reached with Cancel either from the dialog's Cancel button or from an
            // ApplicationException whose message was empty.
            if (ret == DialogResult.Cancel)
                GeoEngine.Core.GXNet.CSYS.Cancel();
        }

        /// <summary>
        /// Save settings.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                if (!this.bValidateDialog())
                {
                    // Setting None keeps the form open, which overrides the OK result that the
                    // designer assigns to this button.
                    this.DialogResult = System.Windows.Forms.DialogResult.None;
                    return;
                }

                // Values are saved only after validation passes, so a failed check leaves the
                // stored settings unchanged.
                this.ini.SyncDiskToMatchCurrentControls();
            }
            catch (Exception exc)
            {
                if (exc.Message.Length > 0)
                    MessageBox.Show( exc.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);

                GeoEngine.Core.GXNet.CSYS.iClearErrAP();

                // Any exception keeps the dialog open after the message, instead of closing with
                // OK.
                this.DialogResult = System.Windows.Forms.DialogResult.None;
            }
        }

        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OpenGrid));
            Ixritra.GX.Controls.StringParameter stringParameter1 = new Ixritra.GX.Controls.StringParameter();
            this.fileEditControlGrid = new Ixritra.GX.Controls.FileEditControl();
            this.m_panelButtons = new Ixritra.GX.Controls.PanelControl();
            this.m_btnOK = new Ixritra.GX.Controls.ButtonControl();
            this.m_btnCancel = new Ixritra.GX.Controls.ButtonControl();
            this.ini = new Ixritra.GX.Controls.INI(this.components);
            this.labelControl1 = new Ixritra.GX.Controls.LabelControl();
            this.m_panelButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // fileEditControlGrid
            // 
            resources.ApplyResources(this.fileEditControlGrid, "fileEditControlGrid");
            this.fileEditControlGrid.DisplayOverwritePromptgDuringValidation = Ixritra.GX.Controls.DisplayOverwritePromptDuringValidationEnum.No;
            this.fileEditControlGrid.ErrorProviderBuddy = null;
            this.fileEditControlGrid.FileMustExist = Ixritra.GX.Controls.FileMustExistEnum.Yes;
            this.fileEditControlGrid.Filters = new Ixritra.GX.Controls.Helpers.FileFilters[] {
        Ixritra.GX.Controls.Helpers.FileFilters.AllGrids};
            this.fileEditControlGrid.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.GrowParent;
            this.fileEditControlGrid.Name = "fileEditControlGrid";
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
            this.ini.GroupName = "GRIDSTAT";
            this.ini.GSColorParameters = new Ixritra.GX.Controls.GSColorParameter[0];
            this.ini.IntParameters = new Ixritra.GX.Controls.IntParameter[0];
            this.ini.RealParameters = new Ixritra.GX.Controls.RealParameter[0];
            stringParameter1.BuddyControl = this.fileEditControlGrid;
            stringParameter1.DefaultValue = "";
            stringParameter1.HelpDescription = "(none)";
            stringParameter1.Name = "GRID";
            this.ini.StringParameters = new Ixritra.GX.Controls.StringParameter[] {
        stringParameter1};
            // 
            // labelControl1
            // 
            this.labelControl1.BuddyControl = this.fileEditControlGrid;
            this.labelControl1.ForceRequired = true;
            this.labelControl1.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.GrowParent;
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.Name = "labelControl1";
            // 
            // OpenGrid
            // 
            this.AcceptButton = this.m_btnOK;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.m_btnCancel;
            this.Controls.Add(this.fileEditControlGrid);
            this.Controls.Add(this.labelControl1);
            this.Controls.Add(this.m_panelButtons);
            this.HelpTopicID = "GXHELP.gridstat_gx";
            this.Name = "OpenGrid";
            this.m_panelButtons.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.ComponentModel.IContainer components;
        private Ixritra.GX.Controls.PanelControl m_panelButtons;
        private Ixritra.GX.Controls.ButtonControl m_btnOK;
        private Ixritra.GX.Controls.ButtonControl m_btnCancel;
        /// <summary>
        /// Holds the StringParameter named "GRID", whose buddy is fileEditControlGrid; that name is
        /// the key InitializeForm reads for the prefill.
        /// </summary>
        private Ixritra.GX.Controls.INI ini;
        private Ixritra.GX.Controls.FileEditControl fileEditControlGrid;
        private Ixritra.GX.Controls.LabelControl labelControl1;
    }
}
