/*
 * Shows a dialog that asks for two depth channels of a drill hole project, a reference end (Bottom
 * or Top) and names for two output channels, then has the drill hole object write dip and dip
 * direction for the holes in its hole list. Run calls InitializeForm, which opens the project and
 * fills the combo boxes from its depth-channel list. It then shows the dialog when interactive, or
 * loads the saved settings into the controls otherwise, and calls Execute only on an OK result.
 * InitializeForm sets m_hDH, m_hEDB and the two lists, and Execute reads them.
 */
using System;
using System.Windows.Forms;
using Ixritra.GX.Controls;
using Ixritra.Desktop.GXNet;
using Ixritra.GX.Controls.Helpers;
using GeoEngine.Core.GXNet;

namespace Ixritra.GX.DrillHole
{
    [Translation("drillhole", "GX")]
    public class ConvertOrientedCoredToDipDir : BaseForm
    {
        private System.ComponentModel.IContainer components = null;

        private ComboBoxControl m_cmbEditBeta;
        private ComboBoxControl m_cmbEditAlpha;
        private ComboBoxControl m_cmbEditRef;
        private EditStringControl m_EditDirChan;
        private ButtonControl btnOK;
        private PanelControl panelControl1;
        private ButtonControl btnCancel;
        private LabelControl labelControl1;
        private LabelControl labelControl2;
        private LabelControl labelControl3;
        private LabelControl labelControl4;
        private LabelControl labelControl5;
        private EditStringControl m_EditDipChan;
        /// <summary>
        /// Binds five string settings in group "DH" to the controls; they are read back without a
        /// dialog and written when OK passes validation.
        /// </summary>
        private INI ini;
        /// <summary>
        /// Set only on the branch that uses the current database; the browse branch leaves it null,
        /// and Execute checks for that.
        /// </summary>
        protected CEDB m_hEDB;
        protected CDH m_hDH;
        protected CLST m_hChanLST;
        protected CLST m_hHoleLST;

        #region Component Designer generated code
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ConvertOrientedCoredToDipDir));
            Ixritra.GX.Controls.StringParameter stringParameter1 = new Ixritra.GX.Controls.StringParameter();
            Ixritra.GX.Controls.StringParameter stringParameter2 = new Ixritra.GX.Controls.StringParameter();
            Ixritra.GX.Controls.StringParameter stringParameter3 = new Ixritra.GX.Controls.StringParameter();
            Ixritra.GX.Controls.StringParameter stringParameter4 = new Ixritra.GX.Controls.StringParameter();
            Ixritra.GX.Controls.StringParameter stringParameter5 = new Ixritra.GX.Controls.StringParameter();
            this.m_cmbEditRef = new Ixritra.GX.Controls.ComboBoxControl();
            this.m_EditDirChan = new Ixritra.GX.Controls.EditStringControl();
            this.m_EditDipChan = new Ixritra.GX.Controls.EditStringControl();
            this.m_cmbEditAlpha = new Ixritra.GX.Controls.ComboBoxControl();
            this.m_cmbEditBeta = new Ixritra.GX.Controls.ComboBoxControl();
            this.btnOK = new Ixritra.GX.Controls.ButtonControl();
            this.panelControl1 = new Ixritra.GX.Controls.PanelControl();
            this.btnCancel = new Ixritra.GX.Controls.ButtonControl();
            this.labelControl1 = new Ixritra.GX.Controls.LabelControl();
            this.labelControl2 = new Ixritra.GX.Controls.LabelControl();
            this.labelControl3 = new Ixritra.GX.Controls.LabelControl();
            this.labelControl4 = new Ixritra.GX.Controls.LabelControl();
            this.labelControl5 = new Ixritra.GX.Controls.LabelControl();
            this.ini = new Ixritra.GX.Controls.INI(this.components);
            this.panelControl1.SuspendLayout();
            this.SuspendLayout();
            resources.ApplyResources(this.m_cmbEditRef, "m_cmbEditRef");
            this.m_cmbEditRef.DataSource = null;
            this.m_cmbEditRef.DefaultValue = "Bottom";
            this.m_cmbEditRef.ErrorProviderBuddy = null;
            this.m_cmbEditRef.Force = true;
            this.m_cmbEditRef.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.Normal;
            this.m_cmbEditRef.Name = "m_cmbEditRef";
            this.m_cmbEditRef.NameOrAlias = Ixritra.GX.Controls.ListItemEnum.Alias;
            resources.ApplyResources(this.m_EditDirChan, "m_EditDirChan");
            this.m_EditDirChan.DefaultValue = "DipDir";
            this.m_EditDirChan.ErrorProviderBuddy = null;
            this.m_EditDirChan.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.Normal;
            this.m_EditDirChan.Name = "m_EditDirChan";
            resources.ApplyResources(this.m_EditDipChan, "m_EditDipChan");
            this.m_EditDipChan.DefaultValue = "Dip";
            this.m_EditDipChan.ErrorProviderBuddy = null;
            this.m_EditDipChan.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.Normal;
            this.m_EditDipChan.Name = "m_EditDipChan";
            resources.ApplyResources(this.m_cmbEditAlpha, "m_cmbEditAlpha");
            this.m_cmbEditAlpha.DataSource = null;
            this.m_cmbEditAlpha.DefaultValue = "";
            this.m_cmbEditAlpha.ErrorProviderBuddy = null;
            this.m_cmbEditAlpha.Force = true;
            this.m_cmbEditAlpha.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.Normal;
            this.m_cmbEditAlpha.Name = "m_cmbEditAlpha";
            this.m_cmbEditAlpha.NameOrAlias = Ixritra.GX.Controls.ListItemEnum.Name;
            this.m_cmbEditAlpha.Required = true;
            resources.ApplyResources(this.m_cmbEditBeta, "m_cmbEditBeta");
            this.m_cmbEditBeta.DataSource = null;
            this.m_cmbEditBeta.DefaultValue = "";
            this.m_cmbEditBeta.ErrorProviderBuddy = null;
            this.m_cmbEditBeta.Force = true;
            this.m_cmbEditBeta.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.Normal;
            this.m_cmbEditBeta.Name = "m_cmbEditBeta";
            this.m_cmbEditBeta.NameOrAlias = Ixritra.GX.Controls.ListItemEnum.Name;
            this.m_cmbEditBeta.Required = true;
            resources.ApplyResources(this.btnOK, "btnOK");
            this.btnOK.BackColor = System.Drawing.SystemColors.Control;
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.MaximumSize = new System.Drawing.Size(1000, 23);
            this.btnOK.MinimumSize = new System.Drawing.Size(20, 23);
            this.btnOK.Name = "btnOK";
            this.btnOK.RealMaximumSize = new System.Drawing.Size(1000, 23);
            this.btnOK.RealMinimumSize = new System.Drawing.Size(20, 23);
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            resources.ApplyResources(this.panelControl1, "panelControl1");
            this.panelControl1.Controls.Add(this.btnOK);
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
            this.labelControl1.BuddyControl = this.m_cmbEditAlpha;
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.Name = "labelControl1";
            this.labelControl2.BuddyControl = this.m_cmbEditBeta;
            resources.ApplyResources(this.labelControl2, "labelControl2");
            this.labelControl2.Name = "labelControl2";
            this.labelControl3.BuddyControl = this.m_EditDipChan;
            resources.ApplyResources(this.labelControl3, "labelControl3");
            this.labelControl3.Name = "labelControl3";
            this.labelControl4.BuddyControl = this.m_EditDirChan;
            resources.ApplyResources(this.labelControl4, "labelControl4");
            this.labelControl4.Name = "labelControl4";
            this.labelControl5.BuddyControl = this.m_cmbEditRef;
            resources.ApplyResources(this.labelControl5, "labelControl5");
            this.labelControl5.Name = "labelControl5";
            this.ini.ContainerControl = this;
            this.ini.GroupName = "DH";
            this.ini.GSColorParameters = new Ixritra.GX.Controls.GSColorParameter[0];
            this.ini.IntParameters = new Ixritra.GX.Controls.IntParameter[0];
            this.ini.RealParameters = new Ixritra.GX.Controls.RealParameter[0];
            stringParameter1.BuddyControl = this.m_cmbEditRef;
            stringParameter1.DefaultValue = "0";
            stringParameter1.HelpDescription = "(none)";
            stringParameter1.Name = "HOLE_REF";
            stringParameter2.BuddyControl = this.m_EditDirChan;
            stringParameter2.DefaultValue = "DipDir";
            stringParameter2.HelpDescription = "(none)";
            stringParameter2.Name = "DIR_CHAN";
            stringParameter3.BuddyControl = this.m_EditDipChan;
            stringParameter3.DefaultValue = "Dip";
            stringParameter3.HelpDescription = "(none)";
            stringParameter3.Name = "DIP_CHAN";
            stringParameter4.BuddyControl = this.m_cmbEditAlpha;
            stringParameter4.DefaultValue = "";
            stringParameter4.HelpDescription = "(none)";
            stringParameter4.Name = "ALPHA_CHANCODE";
            stringParameter5.BuddyControl = this.m_cmbEditBeta;
            stringParameter5.DefaultValue = "";
            stringParameter5.HelpDescription = "(none)";
            stringParameter5.Name = "BETA_CHANCODE";
            this.ini.StringParameters = new Ixritra.GX.Controls.StringParameter[] { stringParameter1, stringParameter2, stringParameter3, stringParameter4, stringParameter5 };
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.labelControl5);
            this.Controls.Add(this.labelControl4);
            this.Controls.Add(this.labelControl3);
            this.Controls.Add(this.labelControl2);
            this.Controls.Add(this.labelControl1);
            this.Controls.Add(this.panelControl1);
            this.Controls.Add(this.m_cmbEditRef);
            this.Controls.Add(this.m_EditDirChan);
            this.Controls.Add(this.m_EditDipChan);
            this.Controls.Add(this.m_cmbEditBeta);
            this.Controls.Add(this.m_cmbEditAlpha);
            this.HelpTopicID = "geogxnet.Ixritra_GX_DrillHole_ConvertOrientedCoredToDipDir";
            this.Name = "ConvertOrientedCoredToDipDir";
            this.panelControl1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        #region Constructors
        public ConvertOrientedCoredToDipDir() : base()
        {
            this.InitializeComponent();
        }
        public ConvertOrientedCoredToDipDir(System.IntPtr pGeo) : base (pGeo)
        {
            this.InitializeComponent();
        }
        #endregion
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        protected override void InitializeForm()
        {
            StartGrowFormDuringTranslation();
            TranslateControls();
            string strDH = string.Empty;

            base.InitializeForm();

            // With a current drill project, or with no UI, the loaded database is used, and the
            // run aborts if there is none; otherwise the user browses for a project.
            if (CDH.iHaveCurrent() != 0 ||
                 CSYS.iInteractive() == 0)
            {
                if (CEDB.iHaveCurrent() == 0)
                {
                    CSYS.Abort(@_("You must have a drill project loaded to use this method."));
                }
                m_hEDB = CEDB.CurrentNoActivate();
                m_hEDB.IGetName(ref strDH);
                m_hDH = CDH.Create(strDH);
            }
            else
            {
                string strLast = string.Empty;
                string strDef = string.Empty;

                CSYS.GtString("DH", "PROJECT_DIR", ref strLast);
                CSYS.IGetDirectory(0, ref strDef);
                // The browse starts at the saved PROJECT_DIR, or at the default directory when
                // that setting is empty or the directory no longer exists.
                if (CSTR.iStrlen(strLast) == 0 || CSYS.iDirExist(strLast) == 0)
                {
                    strLast = strDef;
                }

                strDH = strLast;
                if (!PathUI.bBrowseForDHProject(null, @_("Open an existing drill hole project"), ref strDH, false))
                {
                    // Cancelling the browse cancels the whole run.
                    CSYS.Cancel();
                }
                /* Open drill */
                m_hDH = CDH.Open(strDH);
            }

            /* Get a list of all depth based channels */
            m_hChanLST = CLST.Create(128);
            // The alpha and beta combos both list these depth channels, so an empty list aborts
            // before the dialog appears.
            m_hDH.DepthDataLST(m_hChanLST);
            if (m_hChanLST.iSize() == 0)
            {
                CSYS.Abort(@_("No depth data was found in the current drill project."));
            }

            m_hHoleLST = CLST.Create(128);
            m_hDH.HoleLST(m_hHoleLST);
            if (m_hHoleLST.iSize() == 0)
            {
                CSYS.Abort(@_("No holes are selected for processing in the current drill project."));
            }

            m_cmbEditAlpha.Init(m_hChanLST, 0);
            m_cmbEditBeta.Init(m_hChanLST, 0);
            CLST cLstRef = CLST.Create(64);
            // Items pair a display name with "0" for Bottom or "1" for Top; Execute parses the
            // chosen value with Convert.ToInt32 and passes it as the reference.
            cLstRef.AddItem(@_("Bottom"), "0");
            cLstRef.AddItem(@_("Top"), "1");
            m_cmbEditRef.Init(cLstRef, 1);
            EndGrowFormDuringTranslation();
        }

        [CGXAttribute("")]
        public void Run()
        {
            DialogResult dr = DialogResult.OK;

            try
            {
                InitializeForm();

                if (CSYS.iInteractive() != 0)
                {
                    dr = ShowDialog();
                }
                else
                {
                    // Without a UI, the controls are filled from saved settings instead of showing
                    // the dialog.
                    ini.RefreshControls();
                }
            }
            catch (System.ApplicationException ae)
            {
                // An ApplicationException with an empty message is treated as a cancel; any other
                // exception aborts with its message.
                if (ae.Message.Length > 0)
                {
                    CSYS.Abort(ae.Message);
                }
                else dr = DialogResult.Cancel;
            }
            catch (Exception e)
            {
                CSYS.Abort(CreateGXFailureMessage(e.Message));
            }

            if (dr == DialogResult.OK)
            {
                try
                {
                    Execute();
                }
                catch (Exception e)
                {
                    if (e.Message.Length > 0)
                    {
                        CSYS.Abort(e.Message);
                    }
                }
            }
        }

        private void Execute()
        {
            string msg = string.Empty;

            // Validation is repeated here because the non-interactive path never reaches
            // btnOK_Click.
            if (!bValidateDialog(ref msg, false))
            {
                CSYS.Abort(msg);
            }

            string strAlphaChanCode = m_cmbEditAlpha.strGetName();
            string strBetaChanCode = m_cmbEditBeta.strGetName();
            string strDipChan = m_EditDipChan.strGetValue();
            string strDirChan = m_EditDirChan.strGetValue();
            int iRef = Convert.ToInt32(m_cmbEditRef.strGetValue());
            m_hDH.GetOrientedCoreDipDir(m_hHoleLST, strAlphaChanCode, strBetaChanCode, iRef, strDipChan, strDirChan);

            // The drill hole object is disposed here, so m_hDH cannot be used after Execute.
            m_hDH.Dispose();

            if (m_hEDB != null)
            {
                // Only when the database handle was taken are the two output channels loaded into
                // it.
                m_hEDB.LoadChan(strDipChan);
                m_hEDB.LoadChan(strDirChan);
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                if (!bValidateDialog())
                {
                    // Setting None keeps the dialog open even though the button's DialogResult is
                    // OK.
                    this.DialogResult = DialogResult.None;
                    return;
                }

                // this will actually trigger a save
                ini.SyncDiskToMatchCurrentControls();
            }
            catch (Exception ex)
            {
                if (ex.Message.Length > 0)
                {
                    MessageBox.Show(ex.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }

                // clean up the API exception
                CSYS.iClearErrAP();
                this.DialogResult = DialogResult.None;
            }
        }

    }
}
