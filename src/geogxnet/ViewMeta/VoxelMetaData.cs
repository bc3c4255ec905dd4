/*
 * Lets the user choose a voxel file and then opens the metadata viewer on it. Run initialises and
 * translates the form, then either shows the dialog or, when not interactive, refreshes the
 * controls from stored settings. No current voxel is looked up, so the dialog opens with whatever
 * value the controls hold. After OK, the path is saved under METADATA/VOXEL, and Execute reads
 * that key and passes it to LaunchTool. RunDirect skips the dialog and the stored key and uses the
 * path it is given.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Ixritra.GX.Controls;
using Ixritra.GX.ViewMeta;

namespace Ixritra.GX.ViewMeta
{
    [Ixritra.GX.Controls.Helpers.TranslationAttribute( "core", "GX/Metadata" )]
    public class VoxelMetaData : BaseForm
    {
        public VoxelMetaData()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Hands the integer to the base form as an IntPtr, then builds the same controls as the
        /// default constructor.
        /// </summary>
        public VoxelMetaData(int i)
            : base((IntPtr)i)
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                // The ini component belongs to this container, so it is disposed here too.
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(VoxelMetaData));
            Ixritra.GX.Controls.StringParameter stringParameter1 = new Ixritra.GX.Controls.StringParameter();
            this.m_FEditVoxel = new Ixritra.GX.Controls.FileEditControl();
            this.labelControl1 = new Ixritra.GX.Controls.LabelControl();
            this.btnOk = new Ixritra.GX.Controls.ButtonControl();
            this.panelControl1 = new Ixritra.GX.Controls.PanelControl();
            this.btnCancel = new Ixritra.GX.Controls.ButtonControl();
            this.ini = new Ixritra.GX.Controls.INI(this.components);
            this.panelControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_FEditVoxel
            // 
            resources.ApplyResources(this.m_FEditVoxel, "m_FEditVoxel");
            this.m_FEditVoxel.ErrorProviderBuddy = null;
            this.m_FEditVoxel.Filters = new Ixritra.GX.Controls.Helpers.FileFilters[] {
        Ixritra.GX.Controls.Helpers.FileFilters.OpenVoxel};
            this.m_FEditVoxel.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.GrowthRightParentLeft;
            this.m_FEditVoxel.Name = "m_FEditVoxel";
            // 
            // labelControl1
            // 
            this.labelControl1.BuddyControl = this.m_FEditVoxel;
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.Name = "labelControl1";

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

            resources.ApplyResources(this.panelControl1, "panelControl1");
            this.panelControl1.Controls.Add(this.btnOk);
            this.panelControl1.Controls.Add(this.btnCancel);
            this.panelControl1.Name = "panelControl1";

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

            // INI control
            this.ini.ContainerControl = this;
            this.ini.GroupName = "METADATA";
            this.ini.GSColorParameters = new Ixritra.GX.Controls.GSColorParameter[0];
            this.ini.IntParameters = new Ixritra.GX.Controls.IntParameter[0];
            this.ini.RealParameters = new Ixritra.GX.Controls.RealParameter[0];

            stringParameter1.BuddyControl = this.m_FEditVoxel;
            stringParameter1.DefaultValue = "";
            stringParameter1.HelpDescription = "(none)";
            stringParameter1.Name = "VOXEL";
            this.ini.StringParameters = new Ixritra.GX.Controls.StringParameter[] {
        stringParameter1};

            resources.ApplyResources(this, "$this");

            this.Controls.Add( this.panelControl1 );
            this.Controls.Add(this.labelControl1);
            this.Controls.Add(this.m_FEditVoxel);
            this.HelpTopicID = "geogxnet.Ixritra_GX_MetaData_Voxel";
            this.Name = "VoxelMetaData";
            this.panelControl1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Voxel file box bound to the VOXEL string parameter.
        /// </summary>
        private Ixritra.GX.Controls.FileEditControl m_FEditVoxel;
        private System.ComponentModel.IContainer components;
        private Ixritra.GX.Controls.LabelControl labelControl1;
        private Ixritra.GX.Controls.ButtonControl btnOk;
        private Ixritra.GX.Controls.PanelControl panelControl1;
        /// <summary>
        /// Connects the file box to the VOXEL parameter in the METADATA group, the same group and
        /// key that Execute reads.
        /// </summary>
        private Ixritra.GX.Controls.INI ini;
        private Ixritra.GX.Controls.ButtonControl btnCancel;

        #endregion

        #region Initialization

        protected override void InitializeForm()
        {
            // Controls are translated while the form may enlarge, and enlargement ends after base
            // initialisation.
            StartGrowFormDuringTranslation();
            TranslateControls();

            // call the base class
            base.InitializeForm();

            EndGrowFormDuringTranslation();
        }

        #endregion

        #region GX Run/RunDirect
        [GeoEngine.Core.GXNet.CGXAttribute("")]
        public void Run()
        {
            // Left as OK when no dialog is shown, so non-interactive runs go straight on to
            // Execute.
            System.Windows.Forms.DialogResult ret = System.Windows.Forms.DialogResult.OK;

            // In case an error occurs when initializing the form controls
            try
            {
                InitializeForm();

                // Are we running interactive ?
                if (GeoEngine.Core.GXNet.CSYS.iInteractive() == GeoEngine.Core.GXNet.Constant.GS_TRUE)
                {
                    ret = ShowDialog();
                }
                else
                    ini.RefreshControls();

            }
            catch (ApplicationException e)
            {
                // A message-less ApplicationException sets ret to Cancel, so Execute is skipped.
                // Any message aborts with that text.
                if (e.Message.Length > 0)
                    GeoEngine.Core.GXNet.CSYS.Abort(e.Message);
                else
                    ret = System.Windows.Forms.DialogResult.Cancel;
            }
            catch (Exception e)
            {
                GeoEngine.Core.GXNet.CSYS.Abort(CreateGXFailureMessage(e.Message));
            }


            // Runs after an OK close, or immediately in non-interactive mode.
            if (ret == System.Windows.Forms.DialogResult.OK)
            {
                try
                {
                    // Define the action to carry out when the OK button is pressed
                    Execute();
                }
                catch (Exception e)
                {
                    if (e.Message.Length > 0)
                        GeoEngine.Core.GXNet.CSYS.Abort(e.Message);
                }
            }
        }

        [GeoEngine.Core.GXNet.CGXAttribute("")]
        public void RunDirect(string strVoxel)
        {
            // Switches to interactive mode, then launches on the given path without a dialog or
            // stored value.
            GeoEngine.Core.GXNet.CSYS.SetInteractive(GeoEngine.Core.GXNet.Constant.GS_TRUE);
            LaunchTool(strVoxel);
        }
        #endregion

        private void btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                // Invoke the base class to validate all the controls with validation functions
                if (bValidateDialog() == false)
                {
                    // Setting None overrides the OK button's result, so the dialog stays open
                    // after failed validation.
                    this.DialogResult = DialogResult.None;
                    return;
                }

                // Save the dialog control values to the ini file
                ini.SyncDiskToMatchCurrentControls();
            }
            catch (Exception ex)
            {
                if (ex.Message.Length > 0)
                    MessageBox.Show(ex.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Stop);
                // Clears the error state after the message is shown, and the dialog is kept open.
                GeoEngine.Core.GXNet.CSYS.iClearErrAP();
                this.DialogResult = DialogResult.None;
            }
        }

        private void btnHelp_Click(object sender, EventArgs e)
        {
            try
            {
                GeoEngine.Core.GXNet.CSYS.DisplayHelp("geogxnet", "Ixritra_GX_MetaData_Voxel");
            }
            catch (Exception ex)
            {
                MessageBox.Show(string.Format(_("Error launching help topic for Grid Metadata({0})"), ex.Message));
            }
        }

        private void Execute()
        {
            string strVoxel = string.Empty;
            // Reads the path stored under METADATA/VOXEL.
            GeoEngine.Core.GXNet.CSYS.GtString("METADATA", "VOXEL", ref strVoxel);
            LaunchTool(strVoxel);
        }

        private void LaunchTool(string strVox)
        {
            // Turns the path into its absolute form in place before the viewer opens it as voxel
            // metadata.
            GeoEngine.Core.GXNet.CSYS.IAbsoluteFileName(strVox, ref strVox);
            ViewMetadata viewMeta = new ViewMetadata();
            viewMeta.Run(strVox, MetadataTypes.Voxel);
        }
    }
}
