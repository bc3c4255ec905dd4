using System;
using System.Windows.Forms;
using Ixritra.GX.Controls;
using Ixritra.GX.Controls.Helpers;
using GeoEngine.Core.GXNet;

namespace Ixritra.GX.AddSurfaceTo3D
{
    /// <summary>
    /// Adds a surface file to the current 3D view.
    /// </summary>
    [TranslationAttribute("core", "GX/AddSurfaceTo3D")]
    public class AddSurfaceTo3D : BaseForm
    {
        #region Variables / Controls

        //required designer variable

        private System.ComponentModel.IContainer components;
        private PanelControl m_panelButtons;
        private ButtonControl m_btnOK;
        private ButtonControl m_btnCancel;
        private INI ini;
        private LabelControl m_labelExport;
        private FileEditControl fileBox;

        #endregion

        /// <summary>
        /// Empty constructor required for designer
        /// </summary>
        public AddSurfaceTo3D()
        {
            //required for Windows Form Designer support
            InitializeComponent();
        }

        /// <summary>
        /// Ixritra constructor.  Use public "Run()" as an entry point for running this GX.  Call 
        /// InitializeForm after creating the GX form.
        /// </summary>
        /// <param name="pGeo">Pointer to Ixritra instance.</param>
        public AddSurfaceTo3D(IntPtr pGeo)
            : base(pGeo)
        {
            //required for Windows Form Designer support
            InitializeComponent();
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
        /// Initialize form for running.  Override this method and optionally call it from the class constructor.
        /// </summary>
        protected override void InitializeForm()
        {
            StartGrowFormDuringTranslation();               // must call before TranslateControls(), does nothing if not translating
            TranslateControls();
            base.InitializeForm();
            EndGrowFormDuringTranslation();                 // must call after translate controls, does nothing if not translating

            //  If running interactively, check to see if the current view is a 3D view
            if (CSYS.iInteractive() == 1)
            {
                bool bActive = false;

                if (Desktop.GXNet.CEMAP.iHaveCurrent() == 1)
                {
                    Desktop.GXNet.CEMAP cEMap = Desktop.GXNet.CEMAP.Current();
                    bActive = cEMap.iIs3DView() == 1;
                }

                if (!bActive)
                {
                    CSYS.DisplayMessage(Text, _("This GX only works from within the 3D viewer"));
                    CSYS.Cancel();
                }
            }
        }

        /// <summary>
        /// Run this GX.
        /// </summary>
        [CGXAttribute("")]
        public void Run()
        {
            bool bDisplayDirect = false;

            if (CSYS.iExistInt("ADD_SURFACE_TO_3D", "DISPLAY_DIRECT") != 0)
            {
                bDisplayDirect = CSYS.iGetInt("ADD_SURFACE_TO_3D", "DISPLAY_DIRECT") != 0;
            }

            DialogResult dlgResult = DialogResult.OK;

            try
            {
                InitializeForm();

                if (bDisplayDirect || CSYS.iInteractive() == 0)
                {
                    ini.RefreshControls();
                }
                else
                {
                    dlgResult = ShowDialog();
                }
            }
            catch (ApplicationException appEx)
            {
                if (appEx.Message.Length > 0)
                {
                    CSYS.Abort(appEx.Message);
                }
                else
                {
                    dlgResult = DialogResult.Cancel;
                }
            }
            catch (Exception ex)
            {
                CSYS.Abort(CreateGXFailureMessage(ex.Message));
            }

            if (dlgResult == DialogResult.OK)
            {
                try
                {
                    Execute();
                }
                catch (Exception ex)
                {
                    if (ex.Message.Length > 0)
                    {
                        CSYS.Abort(ex.Message);
                    }
                }
            }
        }

        /// <summary>
        /// Execute GX task.
        /// </summary>
        private void Execute()
        {
            Desktop.GXNet.CEMAP cEMap = null;
            GeoEngine.Core.GXNet.CMAP cMap = null;

            try
            {
                cEMap = Desktop.GXNet.CEMAP.Current();
                cMap = cEMap.Lock();

                String surfaceFileName = fileBox.CurrentValue();

                //  Determine the name of the 3d view
                string strName = string.Empty;
                if (CSYS.iInteractive() != 0)
                {
                    cEMap.IGet3DViewName(ref strName);
                }
                else
                {
                    CSYS.GtString("ADD_SURFACE_TO_3D", "3DVIEW", ref strName);
                }

                using (CMVIEW cView = CMVIEW.Create(cMap, strName, 2))
                {
                    string strSurface = string.Format(TranslateForm._n("SURF_{0}"), System.IO.Path.GetFileNameWithoutExtension(surfaceFileName));
                    cView.DrawSurface3DFromFile(strSurface, surfaceFileName);
                }
            }
            finally
            {
                //clean up

                if (cEMap != null && cEMap.iIsLocked() == 1)
                {
                    cEMap.UnLock();
                }

                if (cMap != null)
                {
                    cMap.Dispose();
                }
            }
        }

        /// <summary>
        /// OK button click: Validate form and update the current INI control class values.
        /// </summary>
        private void m_btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                if (!bValidateDialog())
                {
                    DialogResult = DialogResult.None;
                    return;
                }

                ini.SyncDiskToMatchCurrentControls();
            }
            catch (Exception ex)
            {
                if (ex.Message.Length > 0)
                {
                    MessageBox.Show(ex.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
                CSYS.iClearErrAP();
                DialogResult = DialogResult.None;
            }
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AddSurfaceTo3D));
            StringParameter stringParameter1 = new Ixritra.GX.Controls.StringParameter();
            StringParameter stringParameter2 = new Ixritra.GX.Controls.StringParameter();
            fileBox = new Ixritra.GX.Controls.FileEditControl();
            m_panelButtons = new Ixritra.GX.Controls.PanelControl();
            m_btnOK = new Ixritra.GX.Controls.ButtonControl();
            m_btnCancel = new Ixritra.GX.Controls.ButtonControl();
            ini = new INI(components);
            m_labelExport = new Ixritra.GX.Controls.LabelControl();
            m_panelButtons.SuspendLayout();
            SuspendLayout();
            // 
            // fileBox
            // 
            resources.ApplyResources(fileBox, "fileBox");
            fileBox.ErrorProviderBuddy = null;
            fileBox.FileMustExist = FileMustExistEnum.File;
            fileBox.Filters = new FileFilters[] {
        Ixritra.GX.Controls.Helpers.FileFilters.AddSurfaceTo3D};
            fileBox.GrowthAnchorFamilyBehaviour = GrowParentAnchorFamilyBehaviour.Minimize;
            fileBox.Name = "fileBox";
            // 
            // m_panelButtons
            // 
            resources.ApplyResources(m_panelButtons, "m_panelButtons");
            m_panelButtons.Controls.Add(m_btnOK);
            m_panelButtons.Controls.Add(m_btnCancel);
            m_panelButtons.Name = "m_panelButtons";
            // 
            // m_btnOK
            // 
            resources.ApplyResources(m_btnOK, "m_btnOK");
            m_btnOK.BackColor = System.Drawing.SystemColors.Control;
            m_btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            m_btnOK.MaximumSize = new System.Drawing.Size(1000, 23);
            m_btnOK.MinimumSize = new System.Drawing.Size(20, 23);
            m_btnOK.Name = "m_btnOK";
            m_btnOK.RealMaximumSize = new System.Drawing.Size(1000, 23);
            m_btnOK.RealMinimumSize = new System.Drawing.Size(20, 23);
            m_btnOK.UseVisualStyleBackColor = true;
            m_btnOK.Click += new System.EventHandler(this.m_btnOK_Click);
            // 
            // m_btnCancel
            // 
            resources.ApplyResources(m_btnCancel, "m_btnCancel");
            m_btnCancel.BackColor = System.Drawing.SystemColors.Control;
            m_btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            m_btnCancel.MaximumSize = new System.Drawing.Size(1000, 23);
            m_btnCancel.MinimumSize = new System.Drawing.Size(20, 23);
            m_btnCancel.Name = "m_btnCancel";
            m_btnCancel.RealMaximumSize = new System.Drawing.Size(1000, 23);
            m_btnCancel.RealMinimumSize = new System.Drawing.Size(20, 23);
            m_btnCancel.UseVisualStyleBackColor = true;
            // 
            // ini
            // 
            ini.ContainerControl = this;
            ini.GroupName = "ADD_SURFACE_TO_3D";
            ini.GSColorParameters = new GSColorParameter[0];
            ini.IntParameters = new IntParameter[0];
            ini.RealParameters = new RealParameter[0];
            stringParameter1.BuddyControl = fileBox;
            stringParameter1.DefaultValue = "";
            stringParameter1.HelpDescription = "(none)";
            stringParameter1.Name = "FILE";
            stringParameter2.BuddyControl = null;
            stringParameter2.DefaultValue = "";
            stringParameter2.HelpDescription = "(none)";
            stringParameter2.Name = "3DVIEW";
            ini.StringParameters = new StringParameter[] {
        stringParameter1,
        stringParameter2};
            // 
            // m_labelExport
            // 
            this.m_labelExport.BuddyControl = this.fileBox;
            resources.ApplyResources(this.m_labelExport, "m_labelExport");
            this.m_labelExport.Name = "m_labelExport";
            // 
            // AddSurfaceTo3D
            // 
            AcceptButton = m_btnOK;
            resources.ApplyResources(this, "$this");
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            CancelButton = m_btnCancel;
            Controls.Add(this.m_labelExport);
            Controls.Add(fileBox);
            Controls.Add(m_panelButtons);
            HelpTopicID = "geogxnet.ixritra_gx_wireframe_addgeosurface";
            Name = "AddSurfaceTo3D";
            m_panelButtons.ResumeLayout(false);
            ResumeLayout(false);
            PerformLayout();

        }

        #endregion
    }
}
