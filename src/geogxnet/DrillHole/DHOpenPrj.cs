using System;
using Ixritra.GX.Controls;
using System.Windows.Forms;
using System.Resources;
using GeoEngine.Core.GXNet;
using Ixritra.Desktop.GXNet;
using System.IO;
using Ixritra.GX.Controls.Helpers;
namespace Ixritra.GX.DrillHole
{
    #region Class DHOpenPrj

    /// <summary> Form for Ixritra DHOpenPrj GX. </summary>
    [Translation("drillhole", "GX")]
    public class DHOpenPrj : BaseForm
    {
        private System.ComponentModel.IContainer components;
        private PanelControl m_panelButtons;
        private ButtonControl m_btnOK;
        private ButtonControl m_btnCancel;
        private DHProjectEditControl c_dhProjectEdit;
        private LabelControl c_lblProj;

        #region Ixritra constructors and destructors

        /// <summary> Default constructor. </summary>
        public DHOpenPrj()
        {
            InitializeComponent();
        }

        /// <summary> Ixritra constructor. </summary>
        /// <param name="pGeo">Internal Ixritra Reference.</param>
        public DHOpenPrj(System.IntPtr pGeo)
            : base(pGeo)
        {
            InitializeComponent();
        }
        #endregion

        #region Ixritra Form user code starts here
        //--------------------------------------------------------------------------
        /// <summary> Clean up any resources. <paramref name="disposing"/> to release only unmanaged resources.</summary>
        /// <param name="disposing">true to release both managed and unmanaged resources; false to release only unmanaged resources.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                    components.Dispose();
            }
            base.Dispose(disposing);
        }

        //--------------------------------------------------------------------------
        /// <summary> Method to initialize any references or setup before the form can be run. </summary>
        protected override void InitializeForm()
        {
            // Every step up to EndGrowFormDuringTranslation runs while translated controls may
            // still grow the form, so keep the pair together.
            StartGrowFormDuringTranslation();
            TranslateControls();

            string btDBase = string.Empty;
            string tmpStr = string.Empty;

            base.InitializeForm();

            // A nonzero ARCGIS_NONINTERACTIVE skips the save-edits prompt here and the dialog in
            // Run, and -2147483647 is handled like 0. Run reads the key again, so both checks must
            // stay in step.
            int bArcGIS = CSYS.iGetInt("DHOPENPRJ", "ARCGIS_NONINTERACTIVE");
            if(bArcGIS == -2147483647)
            {
                bArcGIS = 0;
            }

            if(bArcGIS == 0)
            {
                //save edits?
                if (CSYS.iInteractive() != 0)
                {
                    // The prompt requires an interactive run, an ESRI host and pending string file
                    // geodatabase edits.
                    if (CDH.iIsESRI() != 0)
                    {
                        if (CARCDH.iHasStringFileGDBEdits() == 1)
                        {
                            int iRet = CSYS.iDisplayQuestionWithCancel(_("Save"), _("Do you want to save your edits?"));

                            // A return of 2 cancels the GX and 1 stops the edit session. Any other
                            // answer continues with editing left as is.
                            if (iRet == 2)
                                CSYS.Cancel();

                            if (iRet == 1)
                            {
                                CARCDH.StopEditingStringFileGDB();
                            }
                        }
                    }
                }
            }

            //get current .ini values
            CSYS.GtString("DH", "PROJECT_DIR", ref btDBase);
            // An unset or missing directory falls back to the current directory. Unlike in
            // Execute, this fallback is not stored.
            if (String.IsNullOrEmpty(btDBase) || (CSYS.iDirExist(btDBase) == 0))
                CSYS.IGetDirectory(0, ref btDBase);

            CSYS.GtString("DHOPENPRJ", "NAME", ref tmpStr);

            // With no stored name, the control starts at the directory alone.
            string collarFullPath = btDBase;
            if (!String.IsNullOrEmpty(tmpStr))
            {
                // Example: "C:\Data\" with name "Gold" gives "C:\Data\Gold_Collar.gdb". If that
                // file does not exist, the control shows "C:\Data\" instead.
                collarFullPath = Path.Combine(btDBase, String.Format("{0}_Collar.gdb", tmpStr));
                if (CSYS.iFileExist(collarFullPath) == 0)
                    collarFullPath = btDBase;//path does not exist, so use the directory
            }

            //set options
            c_dhProjectEdit.DHCollarLocation = collarFullPath;
            
            EndGrowFormDuringTranslation();
        }

        /// <summary> Method to validate modal dialog results for this form. </summary>
        /// <param name="strINIError">Reference to error, if any, during the validation.</param>
        /// <param name="bUseErrorProvider">If true, use an error provide to show errors -- if false, use a Ixritra geomessagebox.</param>
        /// <returns>true (valid) if validation passes, false (not valid) if error.</returns>
        public override bool bValidateDialog(ref string strINIError, bool bUseErrorProvider)
        {
            //base form validation

            bool bValid = true;

            if (!base.bValidateDialog(ref strINIError, bUseErrorProvider))
            {
                bValid = false;
            }

            return bValid;
        }

        /// <summary> External Ixritra GX entry point. </summary>
        [CGX("")]
        public void Run()
        {
            // Stays OK when the dialog is skipped, so ArcGIS non-interactive runs and ordinary
            // non-interactive runs go straight to Execute.
            DialogResult result = DialogResult.OK;

            try
            {
                InitializeForm();

                //if interactive, show the the GX
                int bArcGIS = CSYS.iGetInt("DHOPENPRJ", "ARCGIS_NONINTERACTIVE");
                // Same rule as in InitializeForm: -2147483647 counts as 0, and only 0 allows the
                // dialog to show.
                if(bArcGIS == -2147483647)
                {
                    bArcGIS = 0;
                }

                if (bArcGIS == 0)
                {
                    if(CSYS.iInteractive() != 0)
                        result = this.ShowDialog();
                }
                
            }
            catch (ApplicationException AppEx)
            {
                //ignore bValidateDialog fail exception "", let Ixritra CSYS.Message handle any message box
                //otherwise, to avoid displaying a message box, we want a .NET application exception, so exit with type "cancel".
                if (AppEx.Message.Length > 0)
                {
                    CSYS.Abort(AppEx.Message);
                }
                else
                {
                    // An empty message means validation has already reported its error. Cancel
                    // makes the run skip Execute.
                    result = DialogResult.Cancel;
                }
            }
            catch (Exception exGeneral)
            {
                //note: internal Ixritra exceptions are not caught here, and will take Ixritra internal error path, with context help, etc.
                CSYS.Abort(CreateGXFailureMessage(exGeneral.Message));
            }

            if (result == DialogResult.OK)
            {
                try
                {
                    this.Execute();
                }
                catch (Exception exGeneral)
                {
                    // An exception with an empty message ends the run without any further message.
                    if (exGeneral.Message.Length > 0) //internal Ixritra exceptions throw empty message box
                        CSYS.Abort(exGeneral.Message);
                }

            }

        }

        //--------------------------------------------------------------------------
        /// <summary> Execute the process defined by this Ixritra GX. </summary>
        void Execute()
        {
            string btDBasePath = String.Empty;
            string btCollarFileName = String.Empty;
            
            //get current project dir
            CSYS.GtString("DH", "PROJECT_DIR", ref btDBasePath);
            // The current-directory fallback is written back so that later runs and SetPathToINI
            // start from it.
            if (String.IsNullOrEmpty(btDBasePath) || (CSYS.iDirExist(btDBasePath) == 0))
            {
                CSYS.IGetDirectory(0, ref btDBasePath); //use current directory if not defined previously
                CSYS.SetString("DH", "PROJECT_DIR", btDBasePath);
            }

            //get Collar name to open
            CSYS.GtString("DHOPENPRJ", "NAME", ref btCollarFileName);

            //validate
            if (btCollarFileName.Length == 0)
                CSYS.Abort(_("No project specified to open."));

            //save/close currently opened databases, if any
            if (CSYS.iInteractive() != 0 && CEDB.iHaveCurrent() != 0)
            {
               // Open databases are closed before another project is opened. -1 cancels, 1 aborts
               // with an error, and any other value continues.
               int ret = CPROJ.iSaveCloseDocuments("Database");
               if (ret == -1)
                  CSYS.Cancel();
               else if (ret == 1)
                  CSYS.Abort(_("Error closing all databases"));
            }

            //set the path for ArcMap and ArcGIS apps
            CDH myCDH = null;

            // The try/finally releases the handle from CDH.Open even when a later step throws. The
            // handle is never kept after Execute.
            try
            {
                if (CDH.iIsESRI() != 0)
                {
                    // ESRI hosts get the browse location and the project set before the collar
                    // table is opened.
                    CARCSYS.SetBrowseLoc(btDBasePath);
                    CARCDH.SetProject(btDBasePath, btCollarFileName);
                }

                // Uses the same "{0}_Collar.gdb" pattern as DHNewPrj, so the name "Gold" opens
                // "Gold_Collar.gdb" in the project directory.
                string gdb = Path.Combine(btDBasePath, String.Format("{0}_Collar.gdb", btCollarFileName));

                myCDH = CDH.Open(gdb);
            }
            finally
            {
                // myCDH stays null when anything before or inside CDH.Open throws.
                if (myCDH != null)
                    myCDH.Dispose();
            }
        }

        //--------------------------------------------------------------------------
        /// <summary> m_btnOK button OnClick event. </summary>
        /// <param name="sender">Sender event object.</param>
        /// <param name="e">Event arguments.</param>
        private void m_btnOK_Click(object sender, EventArgs e)
        {
            // This handler runs before ShowDialog returns, so the values stored here are the ones
            // Execute reads afterwards.
            try
            {
                if (!bValidateDialog())
                {
                    // Setting None overrides the OK result from the button so the dialog stays
                    // open.
                    DialogResult = DialogResult.None;
                    return;
                }

                //save path for future runs of this GX
                this.SetPathToINI();

            }
            catch (Exception ex)
            {
                //work around the unavailable geomessagebox via a .NET application
                if (ex.Message.Length > 0)
                    System.Windows.Forms.MessageBox.Show(ex.Message, Text,
                        System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);

                //clean and cancel dialog
                CSYS.iClearErrAP();
                // After the message is shown and the GX error state is cleared, None keeps the
                // dialog open.
                DialogResult = System.Windows.Forms.DialogResult.None;
            }
        }
        /// <summary>
        /// Stores the chosen location as DH/PROJECT_DIR, the key shared with the new-project
        /// dialog, and DHOPENPRJ/NAME. Example: "C:\Data\Gold_Collar.gdb" gives "C:\Data\" and
        /// "Gold".
        /// </summary>
        void SetPathToINI()
        {
            string btDHPath = Path.GetDirectoryName(this.c_dhProjectEdit.DHCollarLocation);
            string btDHName = "";

            if (btDHPath.Length > 0)
            {
                // The separator is added only when it is missing, so it is never doubled.
                if (!btDHPath.EndsWith(Path.DirectorySeparatorChar.ToString()))
                    btDHPath = btDHPath + Path.DirectorySeparatorChar;
            }

            btDHName = Path.GetFileNameWithoutExtension(this.c_dhProjectEdit.DHCollarLocation);

            // The suffix is removed case-insensitively, so "Gold_COLLAR" also gives "Gold". Names
            // without the suffix are stored whole.
            if (btDHName.EndsWith("_collar", StringComparison.InvariantCultureIgnoreCase))
                btDHName = btDHName.Substring(0, btDHName.Length - "_collar".Length);

            CSYS.SetString("DH", "PROJECT_DIR", btDHPath);
            CSYS.SetString("DHOPENPRJ", "NAME", btDHName);
        }
        #endregion

        #region Windows Forms Designer  generated code

        /// <summary> Windows Forms magic. </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DHOpenPrj));
            this.m_panelButtons = new Ixritra.GX.Controls.PanelControl();
            this.m_btnOK = new Ixritra.GX.Controls.ButtonControl();
            this.m_btnCancel = new Ixritra.GX.Controls.ButtonControl();
            this.c_dhProjectEdit = new Ixritra.GX.Controls.DHProjectEditControl();
            this.c_lblProj = new Ixritra.GX.Controls.LabelControl();
            this.m_panelButtons.SuspendLayout();
            this.SuspendLayout();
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
            this.m_btnOK.BuddyControl = null;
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
            this.m_btnCancel.BuddyControl = null;
            this.m_btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_btnCancel.MaximumSize = new System.Drawing.Size(1000, 23);
            this.m_btnCancel.MinimumSize = new System.Drawing.Size(20, 23);
            this.m_btnCancel.Name = "m_btnCancel";
            this.m_btnCancel.RealMaximumSize = new System.Drawing.Size(1000, 23);
            this.m_btnCancel.RealMinimumSize = new System.Drawing.Size(20, 23);
            this.m_btnCancel.UseVisualStyleBackColor = true;
            // 
            // c_dhProjectEdit
            // 
            resources.ApplyResources(this.c_dhProjectEdit, "c_dhProjectEdit");
            this.c_dhProjectEdit.DHCollarLocation = "";
            this.c_dhProjectEdit.ErrorProviderBuddy = null;
            this.c_dhProjectEdit.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.AnchorToLikeSide;
            this.c_dhProjectEdit.Name = "c_dhProjectEdit";
            // 
            // c_lblProj
            // 
            this.c_lblProj.BuddyControl = this.c_dhProjectEdit;
            resources.ApplyResources(this.c_lblProj, "c_lblProj");
            this.c_lblProj.Name = "c_lblProj";
            // 
            // DHOpenPrj
            // 
            this.AcceptButton = this.m_btnOK;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.m_btnCancel;
            this.Controls.Add(this.c_lblProj);
            this.Controls.Add(this.c_dhProjectEdit);
            this.Controls.Add(this.m_panelButtons);
            this.HelpTopicID = "geogxnet.dhopenprj_gx";
            this.Name = "DHOpenPrj";
            this.m_panelButtons.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

    }


    #endregion
}
