/*
 * Shows a dialog for picking a VOXI document and opens that document's metadata in a viewer. Run
 * initializes the form, then either shows the dialog or fills the file control from the stored
 * VOXI setting. On OK, Execute passes the control's value to LaunchTool, which makes the path
 * absolute and hands it to ViewMetadata as Voxi metadata. RunDirect bypasses both the dialog and
 * the stored setting: it forces interactive mode and launches the viewer on the name it is given.
 * The ini component links the voxiFile control to the VOXI string in the METADATA group.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using GeoEngine.Core.GXNet;
using Ixritra.Desktop.GXNet;
using Ixritra.GX.Controls;
using Ixritra.GX.Controls.Helpers;

namespace Ixritra.GX.ViewMeta
{
    /// <summary>
    /// VOXI .xml Metadata GX
    /// </summary>
    [Translation("core", "GX/Metadata")]
    public class VoxiMetaData : BaseForm
    {
        private FileEditControl voxiFile;
        private IContainer components = null;
        private LabelControl labelControl1;
        private ButtonControl btnOk;
        private PanelControl panelControl1;
        /// <summary>
        /// RefreshControls reads the METADATA/VOXI string into voxiFile, and
        /// SyncDiskToMatchCurrentControls writes the control's value back to it.
        /// </summary>
        private INI ini;
        private ButtonControl btnCancel;

        /// <summary>
        /// Constructor.
        /// </summary>
        public VoxiMetaData()
            : base()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        public VoxiMetaData(int i)
            : base((IntPtr)i)
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// btnOk carries DialogResult.OK, so the form closes with OK unless the click handler
        /// resets it. btnCancel has CausesValidation off, so cancelling never runs input
        /// validation.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(VoxiMetaData));
            Ixritra.GX.Controls.StringParameter stringParameter1 = new Ixritra.GX.Controls.StringParameter();
            this.voxiFile = new Ixritra.GX.Controls.FileEditControl();
            this.labelControl1 = new Ixritra.GX.Controls.LabelControl();
            this.btnOk = new Ixritra.GX.Controls.ButtonControl();
            this.panelControl1 = new Ixritra.GX.Controls.PanelControl();
            this.btnCancel = new Ixritra.GX.Controls.ButtonControl();
            this.ini = new Ixritra.GX.Controls.INI(this.components);
            this.panelControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // voxiFile
            // 
            resources.ApplyResources(this.voxiFile, "voxiFile");
            this.voxiFile.Filters = new Ixritra.GX.Controls.Helpers.FileFilters[] {
        Ixritra.GX.Controls.Helpers.FileFilters.VOXI};
            this.voxiFile.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.Width;
            this.voxiFile.Name = "voxiFile";
            this.voxiFile.ErrorProviderBuddy = null;
            // 
            // labelControl1
            // 
            this.labelControl1.BuddyControl = this.voxiFile;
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
            stringParameter1.BuddyControl = this.voxiFile;
            stringParameter1.DefaultValue = "";
            stringParameter1.HelpDescription = "(none)";
            stringParameter1.Name = "VOXI";
            this.ini.StringParameters = new Ixritra.GX.Controls.StringParameter[] {
        stringParameter1};
            // 
            // VoxiMetaData
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.panelControl1);
            this.Controls.Add(this.labelControl1);
            this.Controls.Add(this.voxiFile);
            this.HelpTopicID = "VOXI.VOXI_METADATA";
            this.Name = "VoxiMetaData";
            this.panelControl1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Initializes the form, translating its controls.
        /// </summary>
        protected override void InitializeForm()
        {
            // Growing is switched on only around translation, so longer translated labels can
            // widen the form before the base setup runs.
            StartGrowFormDuringTranslation();
            TranslateControls();
            base.InitializeForm();
            EndGrowFormDuringTranslation();
        }

        /// <summary>
        /// Runs the metaDATA_VOXIGX.
        /// </summary>
        [GeoEngine.Core.GXNet.CGXAttribute("")]
        public void Run()
        {
            // Starts as OK so that the non-interactive path, which never shows the dialog, still
            // reaches Execute.
            System.Windows.Forms.DialogResult dlgResult = DialogResult.OK;
            try
            {
                InitializeForm();
                // The dialog is shown only in interactive mode; otherwise the stored VOXI setting
                // fills the control.
                if (CSYS.iInteractive() == Constant.GS_TRUE)
                {
                    dlgResult = ShowDialog();
                }
                else              //Non interactive执行逻辑
                {
                    ini.RefreshControls();
                }

            }
            catch (ApplicationException e)
            {
                // An empty message here means a silent cancel, and Execute is then skipped.
                if (e.Message.Length > 0)
                {
                    CSYS.Abort(e.Message);
                }
                else
                {
                    dlgResult = System.Windows.Forms.DialogResult.Cancel;
                }
            }
            catch (Exception e)
            {
                // Any other exception is wrapped in a GX failure message before aborting.
                CSYS.Abort(CreateGXFailureMessage(e.Message));
            }
            if (DialogResult.OK == dlgResult)
            {
                try
                {
                    Execute();
                }
                catch (Exception e)
                {
                    // Failures from Execute with an empty message are dropped silently; only
                    // failures with text abort the GX.
                    if (e.Message.Length > 0)
                    {
                        CSYS.Abort(e.Message);
                    }
                }
            }
        }

        /// <summary>
        /// Directly run with IXRITRA CRG by passing VOXI document name
        /// </summary>
        /// <param name="strVoxiDoc">VOXI document file name.</param>
        [GeoEngine.Core.GXNet.CGXAttribute("")]
        public void RunDirect(String strVoxiDoc)
        {
            // Forces interactive mode so the viewer can show its window, even when the caller was
            // running non-interactively.
            CSYS.SetInteractive(Constant.GS_TRUE);
            LaunchTool(strVoxiDoc);
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                // Failing validation sets DialogResult to None so the form stays open for
                // correction.
                if (!bValidateDialog())
                {
                    this.DialogResult = DialogResult.None;
                    return;
                }

                // Persists the VOXI setting so later non-interactive runs can reuse it.
                ini.SyncDiskToMatchCurrentControls();
            }
            catch (Exception ex)
            {
                // An exception with an empty message shows no message box, but the dialog is still
                // kept open below.
                if (ex.Message.Length > 0)
                {
                    MessageBox.Show(ex.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Stop);
                }
                // The error is cleared so a second OK attempt is not blocked by the earlier
                // failure.
                CSYS.iClearErrAP();
                this.DialogResult = DialogResult.None;
            }
        }

        private void Execute()
        {
            // Unlike the grid dialog, this reads the control directly rather than the stored
            // setting; in non-interactive mode that value comes from RefreshControls.
            LaunchTool(voxiFile.CurrentValue());
        }

        /// <summary>
        /// Launches the util.
        /// </summary>
        /// <param name="voxiFilePath">VOXI document file path</param>
        private void LaunchTool(string voxiFilePath)
        {
            // Makes the path absolute before the viewer uses it.
            CSYS.IAbsoluteFileName(voxiFilePath, ref voxiFilePath);

            // A new viewer is created on each launch and given the already resolved absolute path.
            ViewMetadata viewMeta = new ViewMetadata();
            viewMeta.Run(voxiFilePath, MetadataTypes.Voxi);
        }



    }
}
