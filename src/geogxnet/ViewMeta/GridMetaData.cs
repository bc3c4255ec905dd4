/*
 * Shows a dialog for picking a grid file, then opens the metadata viewer for that grid. The ini
 * component binds the file control to the GRID string parameter of the METADATA group. Run
 * translates and initializes the form and shows it only in an interactive session. When the result
 * is OK, Execute reads GRID back through CSYS.GtString and passes it to LaunchTool. RunDirect
 * skips the dialog and the stored value and launches with the name it is given.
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
    /// Class for displaying metadata for grid.
    /// </summary>
    [Translation("core","GX/Metadata")]
    public class GridMetaData : BaseForm
    {
        private FileEditControl m_FEditGrid;
        private IContainer components=null;
        private LabelControl labelControl1;
        private ButtonControl btnOk;
        private PanelControl panelControl1;
        private INI ini;
        private ButtonControl btnCancel;

        /// <summary>
        /// Constructor.
        /// </summary>
        public GridMetaData()
            : base()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        public GridMetaData(int i)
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

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GridMetaData));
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
            this.m_FEditGrid.Filters = new Ixritra.GX.Controls.Helpers.FileFilters[] {
        Ixritra.GX.Controls.Helpers.FileFilters.Grid};
            this.m_FEditGrid.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.Width;
            this.m_FEditGrid.Name = "m_FEditGrid";
            this.m_FEditGrid.ErrorProviderBuddy = null;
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
            this.ini.GroupName = "METADATA";
            this.ini.GSColorParameters = new Ixritra.GX.Controls.GSColorParameter[0];
            this.ini.IntParameters = new Ixritra.GX.Controls.IntParameter[0];
            this.ini.RealParameters = new Ixritra.GX.Controls.RealParameter[0];
            stringParameter1.BuddyControl = this.m_FEditGrid;
            stringParameter1.DefaultValue = "";
            stringParameter1.HelpDescription = "(none)";
            stringParameter1.Name = "GRID";
            this.ini.StringParameters = new Ixritra.GX.Controls.StringParameter[] {
        stringParameter1};
            // 
            // GridMetaData
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.panelControl1);
            this.Controls.Add(this.labelControl1);
            this.Controls.Add(this.m_FEditGrid);
            this.HelpTopicID = "geogxnet.Ixritra_GX_MetaData_Grid";
            this.Name = "GridMetaData";
            this.panelControl1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        /// <summary>
        /// Initializes the form, translating its controls.
        /// </summary>
        protected override void InitializeForm()
        {
            // Translation and base initialization both run between the start and end growth calls,
            // so keep them inside that bracket.
            StartGrowFormDuringTranslation();
            TranslateControls();
            base.InitializeForm();
            EndGrowFormDuringTranslation();
        }

        /// <summary>
        /// Runs the metaDATA_GRID GX.
        /// </summary>
        [GeoEngine.Core.GXNet.CGXAttribute("")]
        public void Run()
        {
            // The default is OK, so the non-interactive path, which shows no dialog, still reaches
            // Execute.
            System.Windows.Forms.DialogResult dlgResult = DialogResult.OK;
            try
            {
                InitializeForm();
                if (CSYS.iInteractive() == Constant.GS_TRUE)
                {
                    dlgResult = ShowDialog();
                }
                else              //Non interactive执行逻辑
                {
                    // With no dialog shown, the controls are refreshed through the ini component
                    // instead.
                    ini.RefreshControls();
                }

            }
            catch (ApplicationException e)
            {
                // An ApplicationException with an empty message cancels quietly instead of
                // aborting, so Execute is skipped.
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
                    // Exceptions from Execute that have empty messages are swallowed; all others
                    // abort with their message.
                    if (e.Message.Length > 0)
                    {
                        CSYS.Abort(e.Message);
                    }
                }
            }
        }

        /// <summary>
        /// Directly run with IXRITRA CRG by passing grid name.
        /// </summary>
        /// <param name="strGrid">Grid file name.</param>
        [GeoEngine.Core.GXNet.CGXAttribute("")]
        public void RunDirect(String strGrid)
        {
            // Sets interactive mode, then launches directly, bypassing both the dialog and the
            // stored GRID value.
            CSYS.SetInteractive(Constant.GS_TRUE);
            LaunchTool(strGrid);
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                if (!bValidateDialog())
                {
                    // Resetting to None overrides the button's OK result, so the dialog stays open
                    // and nothing is written.
                    this.DialogResult = DialogResult.None;
                    return;
                }

                // Writing the controls out here lets Execute later read the chosen grid under
                // METADATA/GRID.
                ini.SyncDiskToMatchCurrentControls();
            }
            catch (Exception ex)
            {
                if (ex.Message.Length > 0)
                {
                    MessageBox.Show(ex.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Stop);
                }
                // After reporting a non-empty message, the error state is cleared and DialogResult
                // is reset, so the user can try again.
                CSYS.iClearErrAP();
                this.DialogResult = DialogResult.None;
            }
        }

        private void btnHelp_Click(object sender, EventArgs e)
        {
            try
            {
                CSYS.DisplayHelp("geogxnet", "Ixritra_GX_MetaData_Grid");
            }
            catch (Exception excep)
            {
                MessageBox.Show(string.Format(_("Error launching help topic for Grid Metadata({0})"), excep.Message));
            }
        }

        private void Execute()
        {
            string metaDataFile = string.Empty;
            CSYS.GtString("METADATA", "GRID", ref metaDataFile);
            LaunchTool(metaDataFile);
        }

        /// <summary>
        /// Launches the util.
        /// </summary>
        private void LaunchTool(string strGrid)
        {
            // The name is resolved in place, since strGrid is both the input and the ref output,
            // before ViewMetadata runs it as a Grid.
            CSYS.IAbsoluteFileName(strGrid, ref strGrid);

            ViewMetadata viewMeta = new ViewMetadata();
            viewMeta.Run(strGrid, MetadataTypes.Grid);
        }
    }
}
