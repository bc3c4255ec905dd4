/*
 * Lets the user pick a Segy entry through a picker using the SegyFolders filter and opens the
 * metadata viewer on it. Run initializes the form, then either shows the dialog or, when not
 * interactive, calls ini.RefreshControls, and runs Execute if the result is OK. Pressing OK
 * validates and saves the picker's value to settings group "METADATA", key "SEGY". Execute takes
 * the path from the picker's current value, not from settings, so a silent run uses whatever the
 * picker holds after RefreshControls. LaunchTool makes the path absolute and runs ViewMetadata
 * with the Segy type.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Ixritra.GX.Controls;
using Ixritra.GX.Controls.Helpers;
using GeoEngine.Core.GXNet;
using Ixritra.Desktop.GXNet;

namespace Ixritra.GX.ViewMeta
{
    /////////////////////////////////////////////////////////////////////////////
    // SEGY Metadata
    /////////////////////////////////////////////////////////////////////////////

    /// <summary>
    ///  Interface to edit the selected segy
    /// </summary>
    [Translation("core", "GX/Metadata")]
    public class SegyMetaData : BaseForm
    {
        #region Control Definitions
        /// <summary>
        /// Picker using the SegyFolders filter; the INI string parameter "SEGY" is bound to it, and
        /// Execute reads its current value.
        /// </summary>
        private FileEditControl segyFile;
        private System.ComponentModel.IContainer components;
        private LabelControl labelControl1;
        private ButtonControl btnOk;
        private PanelControl panelControl1;
        /// <summary>
        /// Links the picker to settings group "METADATA"; it lives in the components container and
        /// is released in Dispose.
        /// </summary>
        private INI ini;
        private ButtonControl btnCancel;
        #endregion Control Definitions

        ///<summary>
        ///Class Constructor
        ///</summary>
        public SegyMetaData()
        {
            InitializeComponent();
        }

        /////////////////////////////////////////////////////////////////////////////
        // Member Name:     SegyMetaData (Constructor)
        // Description:     internal to allow spawning (non-dXF2)
        // Returns:         N/A
        /////////////////////////////////////////////////////////////////////////////
        public SegyMetaData(int i) : base((IntPtr)i)
        {
            // Same setup as the default constructor; the int is cast to IntPtr and handed to
            // BaseForm.
            InitializeComponent();
        }

        #region Dispose
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SegyMetaData));
            Ixritra.GX.Controls.StringParameter stringParameter1 = new Ixritra.GX.Controls.StringParameter();
            this.segyFile = new Ixritra.GX.Controls.FileEditControl();
            this.labelControl1 = new Ixritra.GX.Controls.LabelControl();
            this.btnOk = new Ixritra.GX.Controls.ButtonControl();
            this.panelControl1 = new Ixritra.GX.Controls.PanelControl();
            this.btnCancel = new Ixritra.GX.Controls.ButtonControl();
            this.ini = new Ixritra.GX.Controls.INI(this.components);
            this.panelControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // segyFile
            // 
            resources.ApplyResources(this.segyFile, "segyFile");
            this.segyFile.ErrorProviderBuddy = null;
            this.segyFile.Filters = new Ixritra.GX.Controls.Helpers.FileFilters[] {
        ((Ixritra.GX.Controls.Helpers.FileFilters)(Ixritra.GX.Controls.Helpers.FileFilters.SegyFolders))};
            this.segyFile.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.BottomFixedWidthStretching;
            this.segyFile.Name = "segyFile";
            // 
            // labelControl1
            // 
            this.labelControl1.BuddyControl = this.segyFile;
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.Name = "labelControl1";
            // 
            // btnOk
            // 
            resources.ApplyResources(this.btnOk, "btnOk");
            this.btnOk.BackColor = System.Drawing.SystemColors.Control;
            this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOk.MaximumSize = new System.Drawing.Size(1000, 23);
            this.btnOk.MinimumSize = new System.Drawing.Size(20, 23);
            this.btnOk.Name = "btnOk";
            this.btnOk.RealMaximumSize = new System.Drawing.Size(1000, 23);
            this.btnOk.RealMinimumSize = new System.Drawing.Size(20, 23);
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // panelControl1
            // 
            resources.ApplyResources(this.panelControl1, "panelControl1");
            this.panelControl1.Controls.Add(this.btnOk);
            this.panelControl1.Controls.Add(this.btnCancel);
            this.panelControl1.Name = "panelControl1";
            // 
            // btnCancel
            // 
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.BackColor = System.Drawing.SystemColors.Control;
            this.btnCancel.CausesValidation = false;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.MaximumSize = new System.Drawing.Size(1000, 23);
            this.btnCancel.MinimumSize = new System.Drawing.Size(20, 23);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.RealMaximumSize = new System.Drawing.Size(1000, 23);
            this.btnCancel.RealMinimumSize = new System.Drawing.Size(20, 23);
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // ini
            // 
            this.ini.ContainerControl = this;
            this.ini.GroupName = "METADATA";
            this.ini.GSColorParameters = new Ixritra.GX.Controls.GSColorParameter[0];
            this.ini.IntParameters = new Ixritra.GX.Controls.IntParameter[0];
            this.ini.RealParameters = new Ixritra.GX.Controls.RealParameter[0];
            stringParameter1.BuddyControl = this.segyFile;
            stringParameter1.DefaultValue = "";
            stringParameter1.HelpDescription = "(none)";
            stringParameter1.Name = "SEGY";
            this.ini.StringParameters = new Ixritra.GX.Controls.StringParameter[] {
        stringParameter1};
            // 
            // $this
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.panelControl1);
            this.Controls.Add(this.labelControl1);
            this.Controls.Add(this.segyFile);
            this.HelpTopicID = "geogxnet.Ixritra_GX_MetaData_SEGY";
            this.Name = "SegyMetaData";
            this.panelControl1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        /////////////////////////////////////////////////////////////////////////////
        // Member Name:     InitializeForm
        // Description:     Perform Form Initialization. Called before showing the form
        //                  and before Excecution in Silent Mode
        /////////////////////////////////////////////////////////////////////////////
        protected override void InitializeForm()
        {
            // Translation and base initialization both happen between
            // StartGrowFormDuringTranslation and EndGrowFormDuringTranslation.
            StartGrowFormDuringTranslation();
            TranslateControls();

            base.InitializeForm();
            EndGrowFormDuringTranslation();
        }

        /////////////////////////////////////////////////////////////////////////////
        // Member Name:     Run
        // Description:     Primary Dialog Entry Point, Shows the dialog and do the work
        /////////////////////////////////////////////////////////////////////////////
        [CGXAttribute("")]
        public void Run()
        {
            // Starts as OK so a silent run, with no dialog, still reaches Execute.
            DialogResult DlgRes = DialogResult.OK;
            try
            {
                // Do form initialization required to to show or run silently
                // (show is called within this function). This calls InitializeForm
                // before doing anything else.
                InitializeForm();

                // Show dialog if Silent is False
                if (CSYS.iInteractive() == 1)
                {
                    // The picker is not filled from any current document here, so the dialog opens
                    // with whatever initialization put in it.
                    DlgRes = ShowDialog();
                }
                else
                    ini.RefreshControls();
            }

            // Catch any GX_ Runtime Errors
            catch (ApplicationException ex)
            {
                // An ApplicationException with an empty message is treated as a cancel and skips
                // Execute; a non-empty message goes to CSYS.Abort.
                if (ex.Message.Length > 0)
                {
                    CSYS.Abort(ex.Message);
                }
                else
                    DlgRes = DialogResult.Cancel;
            }
            catch (Exception ex)
            {
                // Other exceptions are reported through CreateGXFailureMessage and CSYS.Abort.
                CSYS.Abort(CreateGXFailureMessage(ex.Message));
            }

            // Do the actual work of the Dialog
            if (DlgRes == DialogResult.OK)
            {
                try
                {
                    Execute();
                }
                catch (Exception ex)
                {
                    // Execute failures with an empty message are not reported.
                    if (ex.Message.Length > 0)
                    {
                        CSYS.Abort(ex.Message);

                    }
                }
            }
        }

        /// <summary>
        /// Handles OK. Setting DialogResult to None cancels the close that the button's OK result
        /// began, so a failed validation or save leaves the dialog open.
        /// </summary>
        private void btnOK_Click(object sender, System.EventArgs e)
        {
            try
            {
                if (!bValidateDialog())
                {
                    DialogResult = DialogResult.None;
                    return;
                }
                // Saves the picker's value to METADATA/SEGY; Execute does not read this entry, but
                // the picker's own value.
                ini.SyncDiskToMatchCurrentControls();

            }
            /////////////////////////////////////////////////////////////////////////
            // Catch errors thrown by the underlying GX SWIG interface.
            /////////////////////////////////////////////////////////////////////////
            catch (Exception swig_ex)
            {
                if (swig_ex.Message.Length > 0)
                {
                    MessageBox.Show(swig_ex.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                // Runs after any error in the handler, whether or not a message was shown.
                CSYS.iClearErrAP();
                DialogResult = DialogResult.None;
            }
        }

        /// <summary>
        /// Shows the Segy help topic; a launch failure is shown in a message box with the exception
        /// text.
        /// </summary>
        private void btnHelp_Click(object sender, System.EventArgs e)
        {
            try
            {
                CSYS.DisplayHelp("geogxnet", "Ixritra_GX_MetaData_Segy");

            }
            catch (Exception exc)
            {
                MessageBox.Show(string.Format(_("Error launching help topic for Segy Metadata({0})"), exc.Message));
            }
        }

        private void Execute()
        {
            // Takes the path from the picker's current value; in silent mode that is the value
            // present after ini.RefreshControls.
            LaunchTool(segyFile.CurrentValue());
        }

        private void LaunchTool(string segyFilePath)
        {
            // absPath is seeded with the input so it already holds that path before
            // CSYS.IAbsoluteFileName writes the absolute form through the ref argument.
            string absPath = segyFilePath;
            CSYS.IAbsoluteFileName(segyFilePath, ref absPath);

            // A fresh ViewMetadata is created for each launch and run with the Segy metadata type.
            ViewMetadata vwMetadata = new ViewMetadata();
            vwMetadata.Run(absPath, MetadataTypes.Segy);
        }
    }
}
