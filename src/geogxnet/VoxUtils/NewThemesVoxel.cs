/*
 * Collects two file paths for building a voxel: an input CSV of coordinates and themes, and an
 * output voxel file. The INI component stores them under group NEW_THEMED_VOXEL as parameters
 * INPUT_CSV and VOXEL. Run initializes and translates the form and shows it modally only in
 * interactive mode, then calls Execute when the result is OK. The OK handler validates and writes
 * control values to disk before the dialog closes, while Execute only validates again and aborts
 * on failure.
 */
using System;
using System.Windows.Forms;

using Ixritra.GX.Controls;
using Ixritra.GX.Controls.Helpers;
using GeoEngine.UTF8.Interop;
using GeoEngine.Core.GXNet;
using Ixritra.Desk;
using Ixritra.Engine.Map;

namespace Ixritra.GX.VoxUtils
{
    /// <summary>
    /// Create voxel from list of coordinates and themes
    /// with the format : (x, y, z, theme1, theme2, ..., themeN)
    /// </summary>
    [TranslationAttribute("core", "GX/Voxel")]
    public class NewThemesVoxel : BaseForm
    {
        private System.ComponentModel.IContainer components;

        private PanelControl m_panelButtons;
        private ButtonControl m_btnOK;
        private ButtonControl m_btnCancel;
        /// <summary>
        /// Ties each file edit control to a named string parameter, so the paths can be synced to
        /// disk when OK is pressed.
        /// </summary>
        private INI ini;
        private FileEditControl fileEditControlOutputVoxel;
        private LabelControl labelControl2;
        private FileEditControl fileEditControlThemesFile;
        private LabelControl labelControl1;

        public NewThemesVoxel()
        {
            InitializeComponent();
        }

        public NewThemesVoxel(System.IntPtr pGeo)
            : base(pGeo)
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        protected override void InitializeForm()
        {
            this.StartGrowFormDuringTranslation();

            this.TranslateControls();
            base.InitializeForm();

            this.EndGrowFormDuringTranslation();
        }

        public override bool bValidateDialog(ref string strINIError, bool bUseErrorProvider)
        {
            bool bValid = true;

            // No checks are added here, so the result is exactly the base class's validation.
            if (!base.bValidateDialog(ref strINIError, bUseErrorProvider))
                bValid = false;

            return bValid;
        }

        /// <summary>
        /// GX interface, call this to run the application.
        /// </summary>
        [CGX("")]
        public void Run()
        {
            // Starts as OK so that when iInteractive returns 0 no dialog is shown and Execute
            // still runs.
            DialogResult _eDialogResult = System.Windows.Forms.DialogResult.OK;

            try
            {
                InitializeForm();
                if (CSYS.iInteractive() != 0)
                {
                    _eDialogResult = this.ShowDialog();
                }
            }
            catch (System.ApplicationException _eException)
            {
                // An ApplicationException with a non-empty message aborts, while an empty message
                // means the user cancelled.
                if (_eException.Message.Length > 0)
                {
                    CSYS.Abort(_eException.Message);
                }
                else
                {
                    //Only happens on cancel (ie. empty message)
                    _eDialogResult = System.Windows.Forms.DialogResult.Cancel;
                }
            }
            catch (System.Exception _eException2)
            {
                // Something unexpected failed, so log GX failure.
                CSYS.Abort(CreateGXFailureMessage(_eException2.Message));
            }

            // Do we have valid data (user hit ok)?
            if (_eDialogResult == System.Windows.Forms.DialogResult.OK)
            {
                try
                {
                    Execute();
                }
                catch (System.Exception _eException3)
                {
                    // Exceptions with an empty message are dropped without aborting.
                    if (_eException3.Message.Length > 0)
                        CSYS.Abort(_eException3.Message);
                }
            }
        }

        private void Execute()
        {
            string strError = string.Empty;

            // Passing false means errors are not shown on the controls; strError receives the
            // message, which is then used to abort.
            if (!bValidateDialog(ref strError, false))
            {
                CSYS.Abort(strError);
            }
        }

        private void m_btnOK_Click(object sender, System.EventArgs e)
        {
            try
            {
                if (!bValidateDialog())
                {
                    // Overrides the button's OK result so the dialog stays open for correction.
                    this.DialogResult = DialogResult.None;
                    return;
                }
                // Runs only after validation passes, so invalid values are never written.
                ini.SyncDiskToMatchCurrentControls();
            }
            catch (Exception except)
            {
                if (except.Message.Length > 0)
                {
                    MessageBox.Show(except.Message, this.Text
                        , MessageBoxButtons.OK, MessageBoxIcon.Error);
                }

                // Clears the error state after the message box and keeps the dialog open so the
                // user can retry.
                CSYS.iClearErrAP();
                this.DialogResult = DialogResult.None;
            }
        }
        /// <summary>
        /// The CSV and vox filters limit what each file control offers, and the OK and Cancel
        /// buttons become the form's Accept and Cancel buttons.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NewThemesVoxel));
            Ixritra.GX.Controls.StringParameter stringParameter1 = new Ixritra.GX.Controls.StringParameter();
            Ixritra.GX.Controls.StringParameter stringParameter2 = new Ixritra.GX.Controls.StringParameter();
            this.fileEditControlThemesFile = new Ixritra.GX.Controls.FileEditControl();
            this.fileEditControlOutputVoxel = new Ixritra.GX.Controls.FileEditControl();
            this.m_panelButtons = new Ixritra.GX.Controls.PanelControl();
            this.m_btnOK = new Ixritra.GX.Controls.ButtonControl();
            this.m_btnCancel = new Ixritra.GX.Controls.ButtonControl();
            this.ini = new Ixritra.GX.Controls.INI(this.components);
            this.labelControl1 = new Ixritra.GX.Controls.LabelControl();
            this.labelControl2 = new Ixritra.GX.Controls.LabelControl();
            this.m_panelButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // fileEditControlThemesFile
            // 
            resources.ApplyResources(this.fileEditControlThemesFile, "fileEditControlThemesFile");
            this.fileEditControlThemesFile.ErrorProviderBuddy = null;
            this.fileEditControlThemesFile.Filters = new Ixritra.GX.Controls.Helpers.FileFilters[] {
        Ixritra.GX.Controls.Helpers.FileFilters.csv};
            this.fileEditControlThemesFile.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.Auto;
            this.fileEditControlThemesFile.Name = "fileEditControlThemesFile";
            // 
            // fileEditControlOutputVoxel
            // 
            resources.ApplyResources(this.fileEditControlOutputVoxel, "fileEditControlOutputVoxel");
            this.fileEditControlOutputVoxel.ErrorProviderBuddy = null;
            this.fileEditControlOutputVoxel.Filters = new Ixritra.GX.Controls.Helpers.FileFilters[] {
        Ixritra.GX.Controls.Helpers.FileFilters.vox};
            this.fileEditControlOutputVoxel.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.Auto;
            this.fileEditControlOutputVoxel.Name = "fileEditControlOutputVoxel";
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
            // ini
            // 
            this.ini.ContainerControl = this;
            this.ini.GroupName = "NEW_THEMED_VOXEL";
            this.ini.GSColorParameters = new Ixritra.GX.Controls.GSColorParameter[0];
            this.ini.IntParameters = new Ixritra.GX.Controls.IntParameter[0];
            this.ini.RealParameters = new Ixritra.GX.Controls.RealParameter[0];
            stringParameter1.BuddyControl = this.fileEditControlThemesFile;
            stringParameter1.DefaultValue = "";
            stringParameter1.HelpDescription = "(none)";
            stringParameter1.Name = "INPUT_CSV";
            stringParameter2.BuddyControl = this.fileEditControlOutputVoxel;
            stringParameter2.DefaultValue = "";
            stringParameter2.HelpDescription = "(none)";
            stringParameter2.Name = "VOXEL";
            this.ini.StringParameters = new Ixritra.GX.Controls.StringParameter[] {
        stringParameter1,
        stringParameter2};
            // 
            // labelControl1
            // 
            this.labelControl1.BuddyControl = this.fileEditControlThemesFile;
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.Name = "labelControl1";
            // 
            // labelControl2
            // 
            this.labelControl2.BuddyControl = this.fileEditControlOutputVoxel;
            resources.ApplyResources(this.labelControl2, "labelControl2");
            this.labelControl2.Name = "labelControl2";
            // 
            // NewThemesVoxel
            // 
            this.AcceptButton = this.m_btnOK;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.m_btnCancel;
            this.Controls.Add(this.fileEditControlThemesFile);
            this.Controls.Add(this.labelControl1);
            this.Controls.Add(this.fileEditControlOutputVoxel);
            this.Controls.Add(this.m_panelButtons);
            this.Controls.Add(this.labelControl2);
            this.Name = "NewThemesVoxel";
            this.m_panelButtons.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
