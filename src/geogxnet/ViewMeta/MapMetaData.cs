/*
 * Lets the user choose a map file and then opens the metadata viewer on it. Run initialises and
 * translates the form, seeds the file box with the session's current map when interactive, and
 * shows the dialog. Otherwise it refreshes the controls from stored settings. Confirming with OK
 * validates the input and saves the path under group METADATA, key MAP. Execute reads that key
 * back and hands it to LaunchTool, so the two places must agree on the names. RunDirect bypasses
 * the dialog and the stored value entirely.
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
    public class MapMetaData : BaseForm
    {
        public MapMetaData()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Wraps the integer as an IntPtr for the base form, then creates the same controls as the
        /// default constructor.
        /// </summary>
        public MapMetaData(int i)
            : base((IntPtr)i)
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            // Disposing the container also disposes the ini component, because it was constructed
            // with this container.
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MapMetaData));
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
        Ixritra.GX.Controls.Helpers.FileFilters.Map};
            this.m_FEditGrid.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.GrowthRightParentLeft;
            this.m_FEditGrid.Name = "m_FEditGrid";
            // 
            // labelControl1
            // 
            this.labelControl1.BuddyControl = this.m_FEditGrid;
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

            stringParameter1.BuddyControl = this.m_FEditGrid;
            stringParameter1.DefaultValue = "";
            stringParameter1.HelpDescription = "(none)";
            stringParameter1.Name = "MAP";
            this.ini.StringParameters = new Ixritra.GX.Controls.StringParameter[] {
        stringParameter1};

            resources.ApplyResources(this, "$this");

            this.Controls.Add( this.panelControl1 );
            this.Controls.Add(this.labelControl1);
            this.Controls.Add(this.m_FEditGrid);
            this.HelpTopicID = "geogxnet.Ixritra_GX_MetaData_Map";
            this.Name = "MapMetaData";
            this.panelControl1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Map file box bound to the MAP string parameter and seeded from the current map in Run.
        /// </summary>
        private Ixritra.GX.Controls.FileEditControl m_FEditGrid;
        private System.ComponentModel.IContainer components;
        private Ixritra.GX.Controls.LabelControl labelControl1;
        private Ixritra.GX.Controls.ButtonControl btnOk;
        private Ixritra.GX.Controls.PanelControl panelControl1;
        /// <summary>
        /// Links the file box to the MAP parameter in the METADATA group; Execute reads the same
        /// group and key.
        /// </summary>
        private Ixritra.GX.Controls.INI ini;
        private Ixritra.GX.Controls.ButtonControl btnCancel;

        #endregion

        #region Initialization

        protected override void InitializeForm()
        {
            // Translation happens while the form is allowed to grow, and growth stops only after
            // base initialisation completes.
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
            // Defaults to OK so a non-interactive run, which never shows the dialog, still
            // proceeds to Execute.
            System.Windows.Forms.DialogResult ret = System.Windows.Forms.DialogResult.OK;

            // In case an error occurs when initializing the form controls
            try
            {
                InitializeForm();

                // Are we running interactive ?
                if (GeoEngine.Core.GXNet.CSYS.iInteractive() == GeoEngine.Core.GXNet.Constant.GS_TRUE)
                {
                    // Get the last used map in the session
                    if (Ixritra.Desktop.GXNet.CEMAP.iHaveCurrent() != 0)
                    {
                        string strMap = "";
                        Ixritra.Desktop.GXNet.CEMAP map = Ixritra.Desktop.GXNet.CEMAP.Current();
                        // The map name is returned by reference and becomes the initial path shown
                        // in the dialog.
                        map.IGetName(ref strMap);
                        m_FEditGrid.SetFilePath(strMap);
                    }
                    ret = ShowDialog();
                }
                else
                    ini.RefreshControls();

            }
            catch (ApplicationException e)
            {
                // An empty message turns the exception into a silent cancel that skips Execute,
                // while a non-empty message aborts with that text.
                if (e.Message.Length > 0)
                    GeoEngine.Core.GXNet.CSYS.Abort(e.Message);
                else
                    ret = System.Windows.Forms.DialogResult.Cancel;
            }
            catch (Exception e)
            {
                GeoEngine.Core.GXNet.CSYS.Abort(CreateGXFailureMessage(e.Message));
            }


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
                    // Resetting DialogResult to None cancels the OK close, so the dialog remains
                    // open for correction.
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
                // Clears the pending error state after reporting it, then keeps the dialog open.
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
        public void RunDirect(string strMap)
        {
            // Forces interactive mode and launches on the supplied path without showing the
            // dialog.
            GeoEngine.Core.GXNet.CSYS.SetInteractive(GeoEngine.Core.GXNet.Constant.GS_TRUE);
            LaunchTool(strMap);
        }
        #endregion


        private void Execute()
        {
            string strMap = string.Empty;
            // Fetches the path saved by btnOK_Click, or whatever is stored under METADATA/MAP for
            // non-interactive runs.
            GeoEngine.Core.GXNet.CSYS.GtString("METADATA", "MAP", ref strMap);
            LaunchTool(strMap);
        }

        private void LaunchTool(string strMap)
        {
            // Converts the path to an absolute file name in place before the viewer opens it as
            // map metadata.
            GeoEngine.Core.GXNet.CSYS.IAbsoluteFileName(strMap, ref strMap);
            ViewMetadata viewMeta = new ViewMetadata();
            viewMeta.Run(strMap, MetadataTypes.Map);
        }

    }
}
