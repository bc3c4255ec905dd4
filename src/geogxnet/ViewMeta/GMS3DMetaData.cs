/*
 * Lets the user pick a GMS3D file and opens the metadata viewer on it, either through a dialog or
 * silently. Run initializes the form, then in interactive mode fills the file control with the
 * current GMS3D document's name and shows the dialog; otherwise it calls ini.RefreshControls.
 * Pressing OK validates the dialog and writes the control's value to settings group "GMS3D", key
 * "METADATA", and Execute reads the path back from there, so the OK save must happen before
 * Execute runs. RunDirect skips the dialog and settings and launches on a given path. LaunchTool
 * makes the path absolute and passes it to ViewMetadata with the GMS3D type.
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
    // GMS3D Metadata
    /////////////////////////////////////////////////////////////////////////////

    /// <summary>
    ///  Interface to edit the selected EDOC document
    /// </summary>
    [Translation("core", "GX/Metadata")]
    public class GMS3DMetaData : BaseForm
    {
        #region Control Definitions
        /// <summary>
        /// File picker filtered to GMS3D files; the INI string parameter "METADATA" uses it as its
        /// buddy control, which links the picker to that setting.
        /// </summary>
        private FileEditControl m_FEditGrid;
        private System.ComponentModel.IContainer components;
        private LabelControl labelControl1;
        private ButtonControl btnOk;
        private PanelControl panelControl1;
        /// <summary>
        /// Links the picker to settings group "GMS3D"; it is built on the components container, so
        /// Dispose releases it with the other components.
        /// </summary>
        private INI ini;
        private ButtonControl btnCancel;
        #endregion Control Definitions

        ///<summary>
        ///Class Constructor
        ///</summary>
        public GMS3DMetaData()
        {
            InitializeComponent();
        }

        /////////////////////////////////////////////////////////////////////////////
        // Member Name:     GMS3DMetaData (Constructor)
        // Description:     internal to allow spawning (non-dXF2)
        // Returns:         N/A
        /////////////////////////////////////////////////////////////////////////////
        public GMS3DMetaData(int i) : base((IntPtr)i)
        {
            // Same setup as the default constructor; the int is cast to IntPtr and handed to
            // BaseForm unchanged.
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GMS3DMetaData));
            Ixritra.GX.Controls.StringParameter stringParameter1 = new Ixritra.GX.Controls.StringParameter();
            this.m_FEditGrid = new Ixritra.GX.Controls.FileEditControl();
            this.labelControl1 = new Ixritra.GX.Controls.LabelControl();
            this.btnOk = new Ixritra.GX.Controls.ButtonControl();
            this.panelControl1 = new Ixritra.GX.Controls.PanelControl();
            this.btnCancel = new Ixritra.GX.Controls.ButtonControl();
            this.ini = new Ixritra.GX.Controls.INI(this.components);
            this.panelControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_FEditGrid
            // 
            resources.ApplyResources(this.m_FEditGrid, "m_FEditGrid");
            this.m_FEditGrid.ErrorProviderBuddy = null;
            this.m_FEditGrid.Filters = new Ixritra.GX.Controls.Helpers.FileFilters[] {
        ((Ixritra.GX.Controls.Helpers.FileFilters)(Ixritra.GX.Controls.Helpers.FileFilters.GMS3D))};
            this.m_FEditGrid.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.BottomFixedWidthStretching;
            this.m_FEditGrid.Name = "m_FEditGrid";
            // 
            // labelControl1
            // 
            this.labelControl1.BuddyControl = this.m_FEditGrid;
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
            this.ini.GroupName = "GMS3D";
            this.ini.GSColorParameters = new Ixritra.GX.Controls.GSColorParameter[0];
            this.ini.IntParameters = new Ixritra.GX.Controls.IntParameter[0];
            this.ini.RealParameters = new Ixritra.GX.Controls.RealParameter[0];
            stringParameter1.BuddyControl = this.m_FEditGrid;
            stringParameter1.DefaultValue = "";
            stringParameter1.HelpDescription = "(none)";
            stringParameter1.Name = "METADATA";
            this.ini.StringParameters = new Ixritra.GX.Controls.StringParameter[] {
        stringParameter1};
            // 
            // $this
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.panelControl1);
            this.Controls.Add(this.labelControl1);
            this.Controls.Add(this.m_FEditGrid);
            this.HelpTopicID = "geogxnet.Ixritra_GX_MetaData_GMS3D";
            this.Name = "GMS3DMetaData";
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

            // Translation and base initialization both run between StartGrowFormDuringTranslation
            // and EndGrowFormDuringTranslation; new setup that changes control text belongs inside
            // this pair.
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
            // Starts as OK so that the silent path, which never calls ShowDialog, still reaches
            // Execute.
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
                    //if the default value of the control is a GMS3D then it must be set
                    //after all controls have been constructed
                    if (CEDOC.iHaveCurrent(Constant.EDOC_TYPE_GMS3D) != 0)
                    {
                        string strCurEDOC = "";
                        CEDOC edocCur = CEDOC.Current(Constant.EDOC_TYPE_GMS3D);
                        edocCur.IGetName(ref strCurEDOC);
                        m_FEditGrid.SetFilePath(strCurEDOC);
                    }
                    // ShowDialog returns OK once btnOK_Click lets the close go through, and by
                    // then the settings Execute reads have been saved; Cancel skips Execute.
                    DlgRes = ShowDialog();
                }
                else
                    ini.RefreshControls();
            }

            // Catch any GX_ Runtime Errors
            catch (ApplicationException ex)
            {
                // An ApplicationException with an empty message counts as a quiet cancel: DlgRes
                // becomes Cancel and Execute is skipped. A non-empty message goes to CSYS.Abort.
                if (ex.Message.Length > 0)
                {
                    CSYS.Abort(ex.Message);
                }
                else
                    DlgRes = DialogResult.Cancel;
            }
            catch (Exception ex)
            {
                // Other exceptions get their message wrapped by CreateGXFailureMessage before
                // CSYS.Abort; DlgRes is not changed here.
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
                    // Execute failures with an empty message are dropped without any report.
                    if (ex.Message.Length > 0)
                    {
                        CSYS.Abort(ex.Message);

                    }
                }
            }
        }

        /// <summary>
        /// Handles OK. Setting DialogResult to None inside the click handler overrides the OK that
        /// the button's DialogResult property set, so the modal dialog stays open for the user to
        /// correct the input.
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
                // This save is what puts the chosen path where Execute looks for it.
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
                // Runs after any error, whether or not a message was shown, and the dialog then
                // stays open.
                CSYS.iClearErrAP();
                DialogResult = DialogResult.None;
            }
        }

        /// <summary>
        /// Shows a help topic and reports any launch failure in a message box that includes the
        /// exception text.
        /// </summary>
        private void btnHelp_Click(object sender, System.EventArgs e)
        {
            try
            {
                CSYS.DisplayHelp("geogxnet", "Ixritra_GX_MetaData_Database");

            }
            catch (Exception exc)
            {
                MessageBox.Show(string.Format(_("Error launching help topic for Database Metadata({0})"), exc.Message));
            }
        }

        /// <summary>
        /// Opens the viewer on the given path at once: interactive mode is switched on, and the
        /// dialog, the settings and Execute are all skipped.
        /// </summary>
        [CGXAttribute("")]
        public void RunDirect(string strModel)
        {
            CSYS.SetInteractive(Constant.GS_TRUE);

            LaunchTool(strModel);
        }

        private void Execute()
        {
            string strDOC = string.Empty;
            // Execute takes the path from the settings entry read here, with group "GMS3D" and
            // key "METADATA", not from the control.
            CSYS.GtString("GMS3D", "METADATA", ref strDOC);
            LaunchTool(strDOC);
        }

        private void LaunchTool(string strDOC)
        {
            // absPath is seeded with the input so it already holds that path before
            // CSYS.IAbsoluteFileName writes the absolute form through the ref argument.
            string absPath = strDOC;
            CSYS.IAbsoluteFileName(strDOC, ref absPath);

            // A new ViewMetadata is created for each launch and run on the absolute path with the
            // GMS3D metadata type.
            ViewMetadata vwMetadata = new ViewMetadata();
            vwMetadata.Run(absPath, MetadataTypes.GMS3D);
        }
    }
}
