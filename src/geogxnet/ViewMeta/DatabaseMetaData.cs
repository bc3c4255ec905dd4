/*
 * Lets the user pick a database file and then opens the metadata viewer on it. Run initialises and
 * translates the form, pre-fills the file box with the session's current database when running
 * interactively, and shows the dialog. When not interactive it refreshes the controls from stored
 * settings instead. On OK, btnOK_Click validates the input and writes the chosen path to the
 * parameter store under group METADATA, key DATABASE, and Execute later reads that same key back,
 * so the ini setup and Execute must use the same names. RunDirect skips both the dialog and the
 * stored value and passes a given path straight to LaunchTool.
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
    public class DatabaseMetaData : BaseForm
    {
        public DatabaseMetaData()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Passes the integer to the base form as an IntPtr, then builds the same controls as the
        /// parameterless constructor.
        /// </summary>
        public DatabaseMetaData(int i)
            : base((IntPtr)i)
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            // The ini component was created with this container, so disposing the container
            // disposes it as well.
            if (disposing && (components != null))
            {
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DatabaseMetaData));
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
        Ixritra.GX.Controls.Helpers.FileFilters.OpenIxritra};
            this.m_FEditGrid.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.GrowthRightParentLeft;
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
            this.ini.GroupName = "METADATA";
            this.ini.GSColorParameters = new Ixritra.GX.Controls.GSColorParameter[0];
            this.ini.IntParameters = new Ixritra.GX.Controls.IntParameter[0];
            this.ini.RealParameters = new Ixritra.GX.Controls.RealParameter[0];
            stringParameter1.BuddyControl = this.m_FEditGrid;
            stringParameter1.DefaultValue = "";
            stringParameter1.HelpDescription = "(none)";
            stringParameter1.Name = "DATABASE";
            this.ini.StringParameters = new Ixritra.GX.Controls.StringParameter[] {
        stringParameter1};
            // 
            // DatabaseMetaData
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.panelControl1);
            this.Controls.Add(this.labelControl1);
            this.Controls.Add(this.m_FEditGrid);
            this.HelpTopicID = "geogxnet.Ixritra_GX_MetaData_Database";
            this.Name = "DatabaseMetaData";
            this.panelControl1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// File box bound to the DATABASE string parameter; Run pre-fills it from the current
        /// database.
        /// </summary>
        private Ixritra.GX.Controls.FileEditControl m_FEditGrid;
        private System.ComponentModel.IContainer components;
        private Ixritra.GX.Controls.LabelControl labelControl1;
        private Ixritra.GX.Controls.ButtonControl btnOk;
        private Ixritra.GX.Controls.PanelControl panelControl1;
        /// <summary>
        /// Binds the dialog controls to stored parameters in the METADATA group, which Execute
        /// reads by the same group and key.
        /// </summary>
        private Ixritra.GX.Controls.INI ini;
        private Ixritra.GX.Controls.ButtonControl btnCancel;

        #endregion

        #region Initialization

        protected override void InitializeForm()
        {
            // Translated text is applied while the form may grow, and growing ends only after the
            // base initialisation has also run.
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
            // Starts as OK so that the non-interactive path, which shows no dialog, still reaches
            // Execute.
            System.Windows.Forms.DialogResult ret = System.Windows.Forms.DialogResult.OK;

            // In case an error occurs when initializing the form controls
            try
            {
                InitializeForm();

                // Are we running interactive ?
                if (GeoEngine.Core.GXNet.CSYS.iInteractive() == GeoEngine.Core.GXNet.Constant.GS_TRUE)
                {
                    // Get the last used database in the session
                    if (Ixritra.Desktop.GXNet.CEDB.iHaveCurrent() != 0)
                    {
                        string strDatabase = "";
                        Ixritra.Desktop.GXNet.CEDB database = Ixritra.Desktop.GXNet.CEDB.Current();
                        // The name comes back through the ref argument and is placed in the file
                        // box as the starting choice.
                        database.IGetName(ref strDatabase);
                        m_FEditGrid.SetFilePath(strDatabase);
                    }
                    ret = ShowDialog();
                }
                else
                    ini.RefreshControls();

            }
            catch (ApplicationException e)
            {
                // An ApplicationException with an empty message acts as a quiet cancel: ret
                // becomes Cancel and Execute is skipped. A non-empty message aborts with that
                // text.
                if (e.Message.Length > 0)
                    GeoEngine.Core.GXNet.CSYS.Abort(e.Message);
                else
                    ret = System.Windows.Forms.DialogResult.Cancel;
            }
            catch (Exception e)
            {
                GeoEngine.Core.GXNet.CSYS.Abort(CreateGXFailureMessage(e.Message));
            }


            // Reached with OK after the user confirms, or directly when not running interactively.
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

        private void btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                // Invoke the base class to validate all the controls with validation functions
                if (bValidateDialog() == false)
                {
                    // Clearing DialogResult keeps the modal dialog open so the user can correct
                    // the input instead of closing with OK.
                    this.DialogResult = DialogResult.None;
                    return;
                }

                // Save the dialog control values to the ini file
                ini.SyncDiskToMatchCurrentControls();
            }
            catch (Exception ex)
            {
                // On failure the message is shown if it has text, the pending error state is
                // cleared, and the dialog stays open.
                if (ex.Message.Length > 0)
                    MessageBox.Show(ex.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Stop);
                GeoEngine.Core.GXNet.CSYS.iClearErrAP();
                this.DialogResult = DialogResult.None;
            }
        }

        private void btnHelp_Click(object sender, EventArgs e)
        {
            try
            {
                GeoEngine.Core.GXNet.CSYS.DisplayHelp("geogxnet", "Ixritra_GX_MetaData_Database");
            }
            catch (Exception ex)
            {
                MessageBox.Show(string.Format(_("Error launching help topic for Database Metadata({0})"), ex.Message));
            }
        }

        [GeoEngine.Core.GXNet.CGXAttribute("")]
        public void RunDirect(string strDatabase)
        {
            // Marks the session as interactive and then uses the given path, so neither the dialog
            // nor the stored DATABASE value is consulted.
            GeoEngine.Core.GXNet.CSYS.SetInteractive(GeoEngine.Core.GXNet.Constant.GS_TRUE);
            LaunchTool(strDatabase);
        }
        #endregion


        private void Execute()
        {
            string strDatabase = string.Empty;
            // Reads the path stored under METADATA/DATABASE, which btnOK_Click writes after a
            // confirmed dialog.
            GeoEngine.Core.GXNet.CSYS.GtString("METADATA", "DATABASE", ref strDatabase);
            LaunchTool(strDatabase);
        }

        private void LaunchTool(string strDatabase)
        {
            // The same variable is both input and output, so the path is replaced by its absolute
            // form before the viewer opens it as database metadata.
            GeoEngine.Core.GXNet.CSYS.IAbsoluteFileName(strDatabase, ref strDatabase);
            ViewMetadata viewMeta = new ViewMetadata();
            viewMeta.Run(strDatabase, MetadataTypes.Database);
        }
    }
}
