/*
 * Creates a new drill-hole project. The dialog collects a collar location and two integer limits,
 * and OK writes them to settings. Execute then reads the same settings keys back, so settings are
 * how the dialog hands its values to Execute. Run calls InitializeForm, shows the dialog only in
 * interactive sessions, and runs Execute only when the result stays OK. In interactive sessions
 * the created collar database is loaded and the "impsetprj" GX is run.
 */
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
    #region Class DHNewPrj

    /// <summary> Form for Ixritra DHNewPrj GX. </summary>
    [Translation("drillhole", "GX")]
    public class DHNewPrj : BaseForm
    {
        /// <summary>
        /// Owns the ini component, which is constructed with this container, so Dispose releases it
        /// along with the container.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private PanelControl m_panelButtons;
        private ButtonControl m_btnOK;
        private ButtonControl m_btnCancel;
        private LabelControl c_lblProj;
        private DHProjectEditControl c_dhProjectEdit;
        private LabelControl c_lblMaxFields;
        private EditIntControl c_editMaxFields;
        private EditIntControl c_editMaxHoles;
        private LabelControl c_lblHoles;
        /// <summary>
        /// Binds c_editMaxFields and c_editMaxHoles to the CHANNELS and HOLES integer parameters of
        /// the DHPROJECT group, with defaults of 100 and 1000.
        /// </summary>
        private INI ini;
        #region Ixritra constructors and destructors

        /// <summary> Default constructor. </summary>
        public DHNewPrj()
        {
            InitializeComponent();
        }

        /// <summary> Ixritra constructor. </summary>
        /// <param name="pGeo">Internal Ixritra Reference.</param>
        public DHNewPrj(System.IntPtr pGeo)
            : base(pGeo)
        {
            InitializeComponent();
        }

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
        #endregion

        #region Ixritra Form user code starts here
        /// <summary> Method to initialize any references or setup before the form can be run. </summary>
        protected override void InitializeForm()
        {
            // Translation runs between the grow-form calls so the form can widen for translated
            // text; EndGrowFormDuringTranslation at the end closes that span.
            StartGrowFormDuringTranslation();
            TranslateControls();

            base.InitializeForm();

            // The save prompt appears only in interactive ESRI sessions with pending string-file
            // edits. Answer 2 cancels the whole GX, answer 1 calls StopEditingStringFileGDB, and
            // any other answer leaves the edits untouched.
            if (CSYS.iInteractive() != 0)
            {
                if (CDH.iIsESRI() != 0)
                {
                    if (CARCDH.iHasStringFileGDBEdits() == 1)
                    {
                        int iRet = CSYS.iDisplayQuestionWithCancel(_("Save"), _("Do you want to save your edits?"));

                        if (iRet == 2)
                            CSYS.Cancel();

                        if (iRet == 1)
                        {
                            CARCDH.StopEditingStringFileGDB();
                        }
                    }
                }
            }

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

            // A failure in the base validation is the only thing that can make this form invalid;
            // no checks of its own are added.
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
            // Starts as OK so that a non-interactive run, which shows no dialog, still reaches
            // Execute.
            DialogResult result = DialogResult.OK;

            try
            {
                InitializeForm();

                //if interactive, show the the GX
                if (CSYS.iInteractive() != 0)
                {
                    result = this.ShowDialog();
                }
                else
                {
                    // Execute takes iMaxFields from c_editMaxFields, so in this path the field
                    // count is whatever RefreshControls leaves in that control.
                    ini.RefreshControls();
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
                    // An empty-message ApplicationException ends the run quietly: Cancel skips
                    // Execute without showing a message.
                    result = DialogResult.Cancel;
                }
            }
            catch (Exception exGeneral)
            {
                //note: internal Ixritra exceptions are not caught here, and will take Ixritra internal error path, with context help, etc.
                CSYS.Abort(CreateGXFailureMessage(exGeneral.Message));
            }

            // Execute runs only for OK. Exceptions from it with an empty message are swallowed
            // here rather than aborting.
            if (result == DialogResult.OK)
            {
                try
                {
                    this.Execute();
                }
                catch (Exception exGeneral)
                {
                    if (exGeneral.Message.Length > 0) //internal Ixritra exceptions throw empty message box
                        CSYS.Abort(exGeneral.Message);
                }

            }

        }

        /// <summary> Execute the process defined by this Ixritra GX. </summary>
        void Execute()
        {
            string btDBasePath = string.Empty;
            string collarFilePath = string.Empty;
            string btProject = string.Empty;

            //get project name
            CSYS.GtString("DHPROJECT", "NAME", ref btProject);

            //get project directory
            CSYS.GtString("DH", "PROJECT_DIR", ref btDBasePath);
            // Falls back to the current directory when the stored directory is missing or gone.
            // The fallback is saved so later steps and runs see the same directory.
            if (String.IsNullOrEmpty(btDBasePath) || (CSYS.iDirExist(btDBasePath) == 0))
            {
                CSYS.IGetDirectory(0, ref btDBasePath); //use current directory if not defined previously
                CSYS.SetString("DH", "PROJECT_DIR", btDBasePath);
            }

            //get max number of fields, if specified, otherwise defaults
            int iMaxFields = c_editMaxFields.iGetValue();

            //validate
            if (String.IsNullOrEmpty(btProject))
                CSYS.Abort(_("Project name must be defined."));

            //save/close currently opened databases, if any
            if (CSYS.iInteractive() != 0 && CEDB.iHaveCurrent() != 0)
            {
                // A return of -1 cancels the GX and 1 aborts it; any other value continues with
                // the databases closed.
                int ret = CPROJ.iSaveCloseDocuments("Database");
                if (ret == -1)
                    CSYS.Cancel();
                else if (ret == 1)
                    CSYS.Abort(_("Error closing all databases"));
            }

            //make the new Database
            if (CDH.iIsESRI() != 0)
            {
                CARCSYS.SetBrowseLoc(btDBasePath);
                CARCDH.SetProject(btDBasePath, btProject);
            }

            // For example, project "Pit" in "C:\data" gives "C:\data\Pit_Collar.gdb". Any existing
            // file at that path is deleted before the table is created.
            collarFilePath = Path.Combine(btDBasePath, String.Format("{0}_Collar.gdb", btProject));

            //delete existing file
            if (CSYS.iFileExist(collarFilePath) != 0)
            {
                CSYS.iDeleteFile(collarFilePath);
            }

            // collarFilePath is passed by ref, so the path loaded below is the one the call leaves
            // in it, which may differ from the one built above.
            CDH.ICreateCollarTableDir(btProject, btDBasePath, iMaxFields, ref collarFilePath);

            if(CSYS.iInteractive() != 0)
            {
                CEDB.Load(collarFilePath);
               
               
                // Runs only after the new collar database is loaded as the current database.
                CSYS.iRunGX("impsetprj");
            }
        }

        /// <summary> m_btnOK button OnClick event. </summary>
        /// <param name="sender">Sender event object.</param>
        /// <param name="e">Event arguments.</param>
        private void m_btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                // Setting None stops the OK button's DialogResult from closing the dialog, so the
                // user can correct the input.
                if (!bValidateDialog())
                {
                    DialogResult = DialogResult.None;
                    return;
                }

                //make the save explicit during development rather than using inherited DialogResult - 4 line convention burnt in
                this.ini.SyncDiskToMatchCurrentControls();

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
                // Resetting to None keeps the dialog open after the error is shown.
                DialogResult = System.Windows.Forms.DialogResult.None;
            }
        }
        /// <summary>
        /// Splits the chosen collar location into a directory and a project name. For example,
        /// "C:\data\Pit_Collar.gdb" gives "C:\data\" and "Pit", and Execute rebuilds
        /// "Pit_Collar.gdb" from these.
        /// </summary>
        void SetPathToINI()
        {
            string btDHPath = Path.GetDirectoryName(this.c_dhProjectEdit.DHCollarLocation);
            string btDHName = "";

            if (btDHPath.Length > 0)
            {
                // A trailing separator is added only when the directory is non-empty, so a bare
                // file name stores an empty directory.
                if (!btDHPath.EndsWith(Path.DirectorySeparatorChar.ToString()))
                    btDHPath = btDHPath + Path.DirectorySeparatorChar;
            }

            btDHName = Path.GetFileNameWithoutExtension(this.c_dhProjectEdit.DHCollarLocation);

            // The match is case-insensitive, so "pit_COLLAR" also becomes "pit"; a name without
            // the suffix is stored unchanged.
            if (btDHName.EndsWith("_collar", StringComparison.InvariantCultureIgnoreCase))
                btDHName = btDHName.Substring(0, btDHName.Length - "_collar".Length);

            CSYS.SetString("DH", "PROJECT_DIR", btDHPath);
            CSYS.SetString("DHPROJECT", "NAME", btDHName);
        }
        #endregion

        #region Windows Forms Designer  generated code

        /// <summary> Windows Forms magic. </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DHNewPrj));
            Ixritra.GX.Controls.IntParameter intParameter2 = new Ixritra.GX.Controls.IntParameter();
            Ixritra.GX.Controls.IntParameter intParameter3 = new Ixritra.GX.Controls.IntParameter();
            this.c_editMaxFields = new Ixritra.GX.Controls.EditIntControl();
            this.c_editMaxHoles = new Ixritra.GX.Controls.EditIntControl();
            this.m_panelButtons = new Ixritra.GX.Controls.PanelControl();
            this.m_btnOK = new Ixritra.GX.Controls.ButtonControl();
            this.m_btnCancel = new Ixritra.GX.Controls.ButtonControl();
            this.c_lblProj = new Ixritra.GX.Controls.LabelControl();
            this.c_dhProjectEdit = new Ixritra.GX.Controls.DHProjectEditControl();
            this.c_lblMaxFields = new Ixritra.GX.Controls.LabelControl();
            this.c_lblHoles = new Ixritra.GX.Controls.LabelControl();
            this.ini = new Ixritra.GX.Controls.INI(this.components);
            this.m_panelButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // c_editMaxFields
            // 
            resources.ApplyResources(this.c_editMaxFields, "c_editMaxFields");
            this.c_editMaxFields.DefaultValue = 100;
            this.c_editMaxFields.ErrorProviderBuddy = null;
            this.c_editMaxFields.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.AnchorToLikeSide;
            this.c_editMaxFields.MaximumLength = 32767;
            this.c_editMaxFields.MaximumValue = -2147483647;
            this.c_editMaxFields.MaximumValueInclusive = true;
            this.c_editMaxFields.MinimumValue = 50;
            this.c_editMaxFields.MinimumValueInclusive = true;
            this.c_editMaxFields.Name = "c_editMaxFields";
            // 
            // c_editMaxHoles
            // 
            resources.ApplyResources(this.c_editMaxHoles, "c_editMaxHoles");
            this.c_editMaxHoles.DefaultValue = 1000;
            this.c_editMaxHoles.ErrorProviderBuddy = null;
            this.c_editMaxHoles.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.AnchorToLikeSide;
            this.c_editMaxHoles.MaximumLength = 32767;
            this.c_editMaxHoles.MaximumValue = -2147483647;
            this.c_editMaxHoles.MaximumValueInclusive = true;
            this.c_editMaxHoles.MinimumValue = 50;
            this.c_editMaxHoles.MinimumValueInclusive = true;
            this.c_editMaxHoles.Name = "c_editMaxHoles";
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
            // c_lblProj
            // 
            this.c_lblProj.BuddyControl = this.c_dhProjectEdit;
            resources.ApplyResources(this.c_lblProj, "c_lblProj");
            this.c_lblProj.Name = "c_lblProj";
            // 
            // c_dhProjectEdit
            // 
            resources.ApplyResources(this.c_dhProjectEdit, "c_dhProjectEdit");
            this.c_dhProjectEdit.DHCollarLocation = "";
            this.c_dhProjectEdit.ErrorProviderBuddy = null;
            this.c_dhProjectEdit.FileOpenSave = Ixritra.GX.Controls.FileOpenSaveEnum.Save;
            this.c_dhProjectEdit.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.AnchorToLikeSide;
            this.c_dhProjectEdit.Name = "c_dhProjectEdit";
            // 
            // c_lblMaxFields
            // 
            this.c_lblMaxFields.BuddyControl = this.c_editMaxFields;
            resources.ApplyResources(this.c_lblMaxFields, "c_lblMaxFields");
            this.c_lblMaxFields.Name = "c_lblMaxFields";
            // 
            // c_lblHoles
            // 
            this.c_lblHoles.BuddyControl = this.c_editMaxHoles;
            resources.ApplyResources(this.c_lblHoles, "c_lblHoles");
            this.c_lblHoles.Name = "c_lblHoles";
            // 
            // ini
            // 
            this.ini.ContainerControl = this;
            this.ini.GroupName = "DHPROJECT";
            this.ini.GSColorParameters = new Ixritra.GX.Controls.GSColorParameter[0];
            intParameter2.BuddyControl = this.c_editMaxFields;
            intParameter2.DefaultValue = 100;
            intParameter2.HelpDescription = "(none)";
            intParameter2.Name = "CHANNELS";
            intParameter3.BuddyControl = this.c_editMaxHoles;
            intParameter3.DefaultValue = 1000;
            intParameter3.HelpDescription = "(none)";
            intParameter3.Name = "HOLES";
            this.ini.IntParameters = new Ixritra.GX.Controls.IntParameter[] {
        intParameter2,
        intParameter3};
            this.ini.RealParameters = new Ixritra.GX.Controls.RealParameter[0];
            this.ini.StringParameters = new Ixritra.GX.Controls.StringParameter[0];
            // 
            // DHNewPrj
            // 
            this.AcceptButton = this.m_btnOK;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.m_btnCancel;
            this.Controls.Add(this.c_editMaxHoles);
            this.Controls.Add(this.c_lblHoles);
            this.Controls.Add(this.c_editMaxFields);
            this.Controls.Add(this.c_lblMaxFields);
            this.Controls.Add(this.c_lblProj);
            this.Controls.Add(this.c_dhProjectEdit);
            this.Controls.Add(this.m_panelButtons);
            this.HelpTopicID = "geogxnet.dhnewprj_gx";
            this.Name = "DHNewPrj";
            this.m_panelButtons.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

    }


    #endregion
}
