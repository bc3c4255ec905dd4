/*
 * Imports one or more DXF files into a 3D map view, either drawing each file straight into the
 * view or gathering them all into a geosurface file that is then drawn. Run prepares the form,
 * shows the dialog or uses stored settings when non-interactive, then calls Execute. Execute locks
 * the current map, opens the named 3D view, takes a coordinate system from the first file and
 * loops over the '|'-separated file list. Event handlers keep the surface-file controls in step
 * with the checkbox, the radio choice and the chosen DXF files. Settings persist through the ini
 * group and the GEOSURFACE_EXISTING setting.
 */
using Ixritra.Core;
using Ixritra.Desktop.GXNet;
using Ixritra.GX.Controls;
using Ixritra.GX.Controls.Helpers;
using Ixritra.GX.CoordSysWizard;
using GeoEngine.Core.GXNet;
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace Ixritra.GX.Map
{
    [Translation("core", "GX/Map")]
    public class ImportDXF3D : BaseForm
    {
        #region VARIABLES

        private System.ComponentModel.IContainer components;
        private PanelControl m_panelButtons;
        private ButtonControl m_btnOK;
        private ButtonControl m_btnCancel;
        private FileEditControl m_fileEditControlDXF;
        private LabelControl m_labelControlDXF;
        /// <summary>
        /// Holds the DXF, SURFACEFILE, IMPORT_INTO_GEOSURFACE and GEOSURFACE_EXISTING parameters
        /// under group IMPORTDXF3D; GEOSURFACE_EXISTING has no buddy control, so the code reads and
        /// writes it itself.
        /// </summary>
        private Ixritra.GX.Controls.INI ini;
        /// <summary>
        /// When checked, files go into a geosurface file; when unchecked, each DXF is drawn
        /// directly into the view.
        /// </summary>
        private Ixritra.GX.Controls.CheckBoxControl m_cbSurfaceFile;
        private Ixritra.GX.Controls.LabelControl m_lblSurfaceFile;
        private Ixritra.GX.Controls.FileEditControl m_SurfaceFile;
        private Ixritra.GX.Controls.GroupBoxControl geosurfaceGroupBox;
        /// <summary>
        /// A current value of 1 means an existing surface file is opened read-write and added to;
        /// any other value creates a new surface file.
        /// </summary>
        private Ixritra.GX.Controls.DualChoiceRadioControl geosurfaceRadioButtons;
        private Ixritra.GX.Controls.LabelControl importMethodLabel;

        #endregion VARIABLES

        #region CONSTRUCTORS

        /// <summary>
        /// Constructor
        /// </summary>
        public ImportDXF3D()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="pGeo"></param>
        public ImportDXF3D(IntPtr pGeo) : base(pGeo)
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }

        #endregion CONSTRUCTORS

        #region DESTRUCTORS

        /// <summary>
        /// Destroyer
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // Only the managed designer components are released here; the base class gets the call
            // in both cases.
            if (disposing)
            {
                if (components != null)
                    components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion DESTRUCTORS

        #region METHODS

        protected override void InitializeForm()
        {
            StartGrowFormDuringTranslation();

            TranslateControls();

            base.InitializeForm();

            // The 3D-viewer check is made only in interactive mode; a non-interactive run gets its
            // view name from settings in Execute, which checks that view instead.
            if (CSYS.iInteractive() == (int)BooleanEnum.BoolTrue)
            {
                CEMAP current = CEMAP.Current();
                if (current.iIs3DView() == (int)BooleanEnum.BoolFalse)
                {
                    CSYS.Abort(this._("This GX can only be run from within the 3D viewer."));
                }
            }

            // A stored value of exactly 1 selects BoolTrue; anything else, including a missing
            // default of 0, selects BoolFalse.
            geosurfaceRadioButtons.SetCurrentValue(ini.GetInt(TranslateForm._n("GEOSURFACE_EXISTING")) == 1 ? (int)BooleanEnum.BoolTrue : (int)BooleanEnum.BoolFalse);
            m_cbSurfaceFile.Checked = ini.GetInt(TranslateForm._n("IMPORT_INTO_GEOSURFACE")) == 1;
            // Runs after both values are restored so the group box enabling and the open/save mode
            // match them.
            this.RefreshGeosurfaceControls();

            EndGrowFormDuringTranslation();
        }

        [CGXAttribute("")]
        public void Run()
        {
            // Starts as OK so a non-interactive run, which never shows the dialog, still reaches
            // Execute.
            DialogResult result = DialogResult.OK;

            try
            {
                InitializeForm();

                if (CSYS.iInteractive() != (int)BooleanEnum.BoolFalse)
                {
                    result = ShowDialog();
                }
                else
                {
                    // The dialog is not shown; the controls are refreshed through ini so Execute
                    // can read them.
                    ini.RefreshControls();
                }
            }
            catch (System.ApplicationException e)
            {
                // An ApplicationException with an empty message is treated as a cancel, so Execute
                // is skipped.
                if (e.Message.Length > 0)
                    CSYS.Abort(e.Message);
                else
                    result = System.Windows.Forms.DialogResult.Cancel;
            }
            catch (System.Exception e)
            {
                CSYS.Abort(CreateGXFailureMessage(e.Message));
            }

            if (result == System.Windows.Forms.DialogResult.OK)
            {
                try
                {
                    Execute();
                }
                catch (System.Exception e)
                {
                    // An exception with an empty message is dropped without aborting.
                    if (e.Message.Length > 0)
                        CSYS.Abort(e.Message);
                }
            }
        }

        private void Execute()
        {
            CIPJ importCoordSys = null;
            CIPJ viewIpj = null;
            string strResid = "";
            // Validation is repeated here because a non-interactive run never passes through the
            // OK handler.
            if (!bValidateDialog(ref strResid , false))
            {
                CSYS.Abort(strResid);
            }

            CMAP pMap = null;
            CEMAP current = CEMAP.Current();
            CMVIEW view = null;
            string viewName = string.Empty;
            IGeoSurface surface = null;
            try
            {
                // For example "C:\d\a.dxf|b.dxf|c.dxf" gives three entries; only the first carries
                // a directory, and later entries are joined to it further down.
                string[] filesToImport = m_fileEditControlDXF.strFilePath().Split(new char[] { '|' }, StringSplitOptions.RemoveEmptyEntries);
                // Returning here is harmless because nothing has been locked or created yet, so
                // the finally block finds every resource null.
                if (filesToImport.Length < 1)
                    return;

                string mainFilePath = Path.GetDirectoryName(filesToImport[0]);

                CSYS.Progress(1);
                CSYS.ProgName(_("Import AutoCAD DXF File"), 1);

                // An interactive run saves the current 3D view name under VIEW3DNAME so a later
                // non-interactive run can reuse it; that run falls back to the current view when
                // the stored name is empty.
                if (CSYS.iInteractive() == (int)BooleanEnum.BoolTrue)
                {
                    current.IGet3DViewName(ref viewName);
                    CSYS.SetString(ini.GroupName, "VIEW3DNAME", viewName);
                }
                else
                {
                    CSYS.GtString(ini.GroupName, "VIEW3DNAME", ref viewName);
                    if (string.IsNullOrEmpty(viewName))
                    {
                        current.IGet3DViewName(ref viewName);
                    }
                }

                // The map stays locked until the finally block, which cleans and unlocks it only
                // when this lock succeeded.
                pMap = current.Lock();
                view = CMVIEW.Create(pMap, viewName, (int)CMVIEW.ModeEnum.MVIEW_WRITEOLD);
                viewIpj = CIPJ.Create();
                view.GetIPJ(viewIpj);

                // Mainly matters when the view name came from stored settings, which may name a 2D
                // view.
                if (view.iIsView3D() == (int)BooleanEnum.BoolFalse)
                {
                    string msg = string.Format(this._("The specified view '{0}' is not a 3D view"), viewName);
                    CSYS.Abort(msg);
                }

                string fullSurfaceFilePath = m_SurfaceFile.strFilePath();

                // The OK handler has already checked that an existing surface file exists, or
                // confirmed overwriting a new one.
                if (m_cbSurfaceFile.Checked)
                {
                    surface = geosurfaceRadioButtons.CurrentValue() == 1 ? Ixritra.Core.GeoSurface.OpenReadWrite(fullSurfaceFilePath) : Ixritra.Core.GeoSurface.CreateNew(fullSurfaceFilePath);
                }

                for (var i = 0; i < filesToImport.Length; i++)
                {
                    string importFilePath = filesToImport[i].Trim();
                    // The first entry is a full path, so only its file name is shown; later
                    // entries are shown as typed.
                    CSYS.ProgName(string.Format(TranslateForm._n("Importing from {0}"), i == 0 ? Path.GetFileName(importFilePath) : importFilePath), 0);
                    // Integer truncation gives, for three files, 33, 66 and 100.
                    CSYS.ProgUpdate((int)((i + 1) * 100f / filesToImport.Length));

                    // The coordinate system is resolved once, from the first file, and applies to
                    // the whole batch.
                    if (importCoordSys == null && i == 0)
                    {
                        importCoordSys = CoordSysWizardMain.GetIPJForImportOfFormatsWithoutCS(ini.GroupName, "DXF", importFilePath);

                        // A coordinate system whose source is the view itself is not reapplied;
                        // otherwise it replaces the view IPJ when that IPJ is view-sourced, and is
                        // set as the working IPJ in any other case.
                        if (importCoordSys != null && importCoordSys.iSourceType() != (int)CIPJ.QuerySourceTypeEnum.CIPJ_W_VIEW)
                        {
                            if (viewIpj.iSourceType() == (int)CIPJ.QuerySourceTypeEnum.CIPJ_W_VIEW)
                                view.SetIPJ(importCoordSys);
                            else
                                view.SetWorkingIPJ(importCoordSys);
                        }

                        // update the surface file with the new coord sys
                        if (importCoordSys != null && surface != null && geosurfaceRadioButtons.CurrentValue() != 1)
                        {
                            // Only a newly created surface gets the import coordinate system; an
                            // opened existing surface keeps its own.
                            IntPtr pointer = InternalUtils.pGetInternalGXXPointer(CGXNETCore.GetGeoGXHandle(), importCoordSys.Handle);
                            var cs = Ixritra.Core.CoordinateSystem.Create(pointer, false);

                            try
                            {
                                surface.SetCoordinateSystem(cs);
                            }
                            finally
                            {
                                // The CoordinateSystem wrapper is released even if
                                // SetCoordinateSystem throws.
                                if (cs != null)
                                    ((IDisposable)cs).Dispose();
                            }
                        }
                    }

                    // tag on the path to the importfile if this is not the firstr one
                    var importfile = i == 0 ? importFilePath : Path.Combine(mainFilePath, importFilePath);

                    // With a surface open, every file is added to it and nothing is drawn until
                    // after the loop.
                    if (surface != null)
                    {
                        surface.AddDXF(importfile);
                    }
                    else
                    {
                        // A new CDXFI is created and disposed for each file, even when drawing
                        // throws.
                        var dxfImport = CDXFI.Create(importfile);
                        try
                        {
                            dxfImport.DXF2ViewEx(view, unchecked((int)0x80000001), 0, "", 0, 0);
                        }
                        finally
                        {
                            if (dxfImport != null)
                                ((IDisposable)dxfImport).Dispose();
                        }
                    }
                }

                if (surface != null)
                {
                    // For example a surface path "C:\s\pit.ixritra_surface" gives the name
                    // "SURF_pit".
                    var name = string.Format(TranslateForm._n("SURF_{0}"), Path.GetFileNameWithoutExtension(fullSurfaceFilePath));
                    view.DrawSurface3DFromFile(name, fullSurfaceFilePath);
                }

                // Reached only on success; progress is not reset when an exception leaves the
                // loop.
                CSYS.Progress(0);
            }
            finally
            {
                // The surface and the view are released before the map is cleaned and unlocked,
                // and the IPJ objects last.
                if (surface != null)
                    ((IDisposable)surface).Dispose();

                if (view != null)
                    view.Dispose();

                if(pMap != null)
                {
                    // Clean runs before UnLock, and pMap is nulled so the unlock cannot repeat.
                    pMap.Clean();
                    current.UnLock();
                    pMap = null;
                }

                if (importCoordSys != null)
                    importCoordSys.Dispose();

                if (viewIpj != null)
                    viewIpj.Dispose();
            }
        }

        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                // Setting DialogResult to None cancels the close that the OK button's DialogResult
                // would otherwise cause.
                if (!bValidateDialog())
                {
                    DialogResult = DialogResult.None;
                    return;
                }

                // Open mode requires the surface file to exist; create mode asks before
                // overwriting one, and declining keeps the dialog open.
                if (m_cbSurfaceFile.Checked)
                {
                    var surfaceFile = m_SurfaceFile.CurrentValue();
                    if (geosurfaceRadioButtons.CurrentValue() == 1)
                    {
                        if (!File.Exists(surfaceFile))
                        {
                            MessageBox.Show(string.Format(this._("File {0} does not exist."), surfaceFile), this._("File does not exist"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                            DialogResult = DialogResult.None;
                            return;
                        }
                    }
                    else if (File.Exists(surfaceFile) && DialogResult.Yes != MessageBox.Show(string.Format(this._("File {0} already exists. Overwrite?"), surfaceFile), this._("File exists"), MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                    {
                        DialogResult = DialogResult.None;
                        return;
                    }
                }

                // save this setting so it persists
                CSYS.SetInt(TranslateForm._n(""), TranslateForm._n("GEOSURFACE_EXISTING"), geosurfaceRadioButtons.CurrentValue() == 1 ? (int)BooleanEnum.BoolTrue : (int)BooleanEnum.BoolFalse);
                // Stores the current control values, including the surface checkbox and file
                // paths, for later runs.
                ini.SyncDiskToMatchCurrentControls();
            }
            catch (System.Exception ex)
            {
                // Any error is shown, the pending GX error is cleared and the dialog stays open.
                if (ex.Message.Length > 0)
                    MessageBox.Show(ex.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);

                // do not EXCEPT here if there is an error setting the ini file
                CSYS.iClearErrAP();

                DialogResult = DialogResult.None;
            }
        }

        private void AutoPopulateGeosurfaceFile()
        {
            // Suggests a name only in create mode, and only if the stored setting does not say an
            // existing surface was last used.
            if (geosurfaceRadioButtons.CurrentValue() != 1 && CSYS.iGetInt(TranslateForm._n(""), TranslateForm._n("GEOSURFACE_EXISTING")) != 1)
            {
                var txt = m_fileEditControlDXF.strFilePath();
                if (!string.IsNullOrEmpty(txt))
                {
                    // Only the first selected file is used; a pipe at index 0 leaves the text
                    // whole.
                    var indexOfPipe = txt.IndexOf('|');
                    if (indexOfPipe > 0)
                        txt = txt.Substring(0, indexOfPipe);

                    // For "C:\d\pit.dxf|b.dxf" the suggestion is "pit.ixritra_surface", with no
                    // directory.
                    var filename = Path.GetFileNameWithoutExtension(txt);
                    filename = Path.ChangeExtension(filename, "ixritra_surface");
                    m_SurfaceFile.SetFilePath(filename);
                }
            }
        }

        /// <summary>
        /// The surface file is required only when the checkbox is on, and its dialog opens an
        /// existing file in mode 1 or saves a new one otherwise.
        /// </summary>
        private void RefreshGeosurfaceControls()
        {
            this.geosurfaceGroupBox.Enabled = m_cbSurfaceFile.Checked;
            m_SurfaceFile.Required = m_cbSurfaceFile.Checked;
            m_SurfaceFile.FileOpenSave = geosurfaceRadioButtons.CurrentValue() == 1 ? FileOpenSaveEnum.FileOpen : FileOpenSaveEnum.FileSave;
        }

        private void m_cbCreateSurfaceFile_CheckedChanged(object sender, EventArgs e)
        {
            RefreshGeosurfaceControls();
        }

        private void geosurfaceRadioButtons_CheckedChanged(object sender, EventArgs e)
        {
            RefreshGeosurfaceControls();
        }

        private void m_fileEditControlDXF_FileTextChanged(object sender, EventArgs e)
        {
            AutoPopulateGeosurfaceFile();
        }

        /// <summary>
        /// Plain text edits refresh the suggestion only in multi-file mode; FileTextChanged
        /// triggers it in every mode.
        /// </summary>
        private void m_fileEditControlDXF_TextChanged(object sender, EventArgs e)
        {
            if (m_fileEditControlDXF.MultipleFiles)
                AutoPopulateGeosurfaceFile();
        }

        #endregion METHODS

        #region WINDOWS FORM DESIGNER GENERATED CODE

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Ixritra.GX.Map.ImportDXF3D));
            Ixritra.GX.Controls.IntParameter importIntoGeosurfaceHiddenIntParameter = new Ixritra.GX.Controls.IntParameter();
            Ixritra.GX.Controls.IntParameter intParameter1 = new Ixritra.GX.Controls.IntParameter();
            Ixritra.GX.Controls.StringParameter importDxfStringParameter = new Ixritra.GX.Controls.StringParameter();
            Ixritra.GX.Controls.StringParameter surfaceFileStringParameter = new Ixritra.GX.Controls.StringParameter();
            this.m_cbSurfaceFile = new Ixritra.GX.Controls.CheckBoxControl();
            this.m_fileEditControlDXF = new Ixritra.GX.Controls.FileEditControl();
            this.m_SurfaceFile = new Ixritra.GX.Controls.FileEditControl();
            this.m_panelButtons = new Ixritra.GX.Controls.PanelControl();
            this.m_btnOK = new Ixritra.GX.Controls.ButtonControl();
            this.m_btnCancel = new Ixritra.GX.Controls.ButtonControl();
            this.m_labelControlDXF = new Ixritra.GX.Controls.LabelControl();
            this.ini = new Ixritra.GX.Controls.INI(this.components);
            this.m_lblSurfaceFile = new Ixritra.GX.Controls.LabelControl();
            this.geosurfaceGroupBox = new Ixritra.GX.Controls.GroupBoxControl();
            this.importMethodLabel = new Ixritra.GX.Controls.LabelControl();
            this.geosurfaceRadioButtons = new Ixritra.GX.Controls.DualChoiceRadioControl();
            this.m_panelButtons.SuspendLayout();
            this.geosurfaceGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_cbSurfaceFile
            // 
            resources.ApplyResources(this.m_cbSurfaceFile, "m_cbSurfaceFile");
            this.m_cbSurfaceFile.ErrorProviderBuddy = null;
            this.m_cbSurfaceFile.Name = "m_cbSurfaceFile";
            this.m_cbSurfaceFile.RealMaximumSize = new System.Drawing.Size(0, 0);
            this.m_cbSurfaceFile.RealMinimumSize = new System.Drawing.Size(0, 0);
            this.m_cbSurfaceFile.CheckedChanged += new System.EventHandler(this.m_cbCreateSurfaceFile_CheckedChanged);
            // 
            // m_fileEditControlDXF
            // 
            resources.ApplyResources(this.m_fileEditControlDXF, "m_fileEditControlDXF");
            this.m_fileEditControlDXF.ErrorProviderBuddy = null;
            this.m_fileEditControlDXF.FileMustExist = Ixritra.GX.Controls.FileMustExistEnum.FileExists;
            this.m_fileEditControlDXF.Filters = new Ixritra.GX.Controls.Helpers.FileFilters[] {
        Ixritra.GX.Controls.Helpers.FileFilters.Dxf};
            this.m_fileEditControlDXF.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.AnchorFamilyBehaviourChangesOnTopParent;
            this.m_fileEditControlDXF.MultipleFiles = true;
            this.m_fileEditControlDXF.Name = "m_fileEditControlDXF";
            this.m_fileEditControlDXF.TextChanged += new System.EventHandler(this.m_fileEditControlDXF_TextChanged);
            this.m_fileEditControlDXF.FileTextChanged += new System.EventHandler(this.m_fileEditControlDXF_FileTextChanged);
            // 
            // m_SurfaceFile
            // 
            resources.ApplyResources(this.m_SurfaceFile, "m_SurfaceFile");
            this.m_SurfaceFile.DisplayOverwritePromptgDuringValidation = Ixritra.GX.Controls.DisplayOverwritePromptDuringValidationEnum.Hide;
            this.m_SurfaceFile.ErrorProviderBuddy = null;
            this.m_SurfaceFile.FileOpenSave = Ixritra.GX.Controls.FileOpenSaveEnum.FileSave;
            this.m_SurfaceFile.Filters = new Ixritra.GX.Controls.Helpers.FileFilters[] {
        Ixritra.GX.Controls.Helpers.FileFilters.Geosurface};
            this.m_SurfaceFile.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.AnchorFamilyBehaviourChangesOnTopParent;
            this.m_SurfaceFile.Name = "m_SurfaceFile";
            this.m_SurfaceFile.Required = false;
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
            this.m_btnCancel.Name = "m_btnCancel";
            this.m_btnCancel.RealMaximumSize = new System.Drawing.Size(1000, 23);
            this.m_btnCancel.RealMinimumSize = new System.Drawing.Size(20, 23);
            this.m_btnCancel.UseVisualStyleBackColor = true;
            // 
            // m_labelControlDXF
            // 
            this.m_labelControlDXF.BuddyControl = this.m_fileEditControlDXF;
            resources.ApplyResources(this.m_labelControlDXF, "m_labelControlDXF");
            this.m_labelControlDXF.Name = "m_labelControlDXF";
            // 
            // ini
            // 
            this.ini.ContainerControl = this;
            this.ini.GroupName = "IMPORTDXF3D";
            this.ini.GSColorParameters = new Ixritra.GX.Controls.GSColorParameter[] {
        };
            importIntoGeosurfaceHiddenIntParameter.BuddyControl = this.m_cbSurfaceFile;
            importIntoGeosurfaceHiddenIntParameter.DefaultValue = 0;
            importIntoGeosurfaceHiddenIntParameter.HelpDescription = "(none)";
            importIntoGeosurfaceHiddenIntParameter.Name = "IMPORT_INTO_GEOSURFACE";
            intParameter1.BuddyControl = null;
            intParameter1.DefaultValue = 0;
            intParameter1.HelpDescription = "(none)";
            intParameter1.Name = "GEOSURFACE_EXISTING";
            this.ini.IntParameters = new Ixritra.GX.Controls.IntParameter[] {
        importIntoGeosurfaceHiddenIntParameter,
        intParameter1};
            this.ini.RealParameters = new Ixritra.GX.Controls.RealParameter[] {
        };
            importDxfStringParameter.BuddyControl = this.m_fileEditControlDXF;
            importDxfStringParameter.DefaultValue = "";
            importDxfStringParameter.HelpDescription = "(none)";
            importDxfStringParameter.Name = "DXF";
            surfaceFileStringParameter.BuddyControl = this.m_SurfaceFile;
            surfaceFileStringParameter.DefaultValue = "";
            surfaceFileStringParameter.HelpDescription = "(none)";
            surfaceFileStringParameter.Name = "SURFACEFILE";
            this.ini.StringParameters = new Ixritra.GX.Controls.StringParameter[] {
        importDxfStringParameter,
        surfaceFileStringParameter};
            // 
            // m_lblSurfaceFile
            // 
            this.m_lblSurfaceFile.BuddyControl = this.m_SurfaceFile;
            resources.ApplyResources(this.m_lblSurfaceFile, "m_lblSurfaceFile");
            this.m_lblSurfaceFile.Name = "m_lblSurfaceFile";
            // 
            // geosurfaceGroupBox
            // 
            this.geosurfaceGroupBox.Controls.Add(this.importMethodLabel);
            this.geosurfaceGroupBox.Controls.Add(this.geosurfaceRadioButtons);
            this.geosurfaceGroupBox.Controls.Add(this.m_lblSurfaceFile);
            this.geosurfaceGroupBox.Controls.Add(this.m_SurfaceFile);
            resources.ApplyResources(this.geosurfaceGroupBox, "geosurfaceGroupBox");
            this.geosurfaceGroupBox.Name = "geosurfaceGroupBox";
            this.geosurfaceGroupBox.TabStop = false;
            // 
            // importMethodLabel
            // 
            this.importMethodLabel.BuddyControl = this.geosurfaceRadioButtons;
            resources.ApplyResources(this.importMethodLabel, "importMethodLabel");
            this.importMethodLabel.Name = "importMethodLabel";
            // 
            // geosurfaceRadioButtons
            // 
            resources.ApplyResources(this.geosurfaceRadioButtons, "geosurfaceRadioButtons");
            this.geosurfaceRadioButtons.EqualColumnWidths = false;
            this.geosurfaceRadioButtons.ErrorProviderBuddy = null;
            this.geosurfaceRadioButtons.Name = "geosurfaceRadioButtons";
            this.geosurfaceRadioButtons.ReadOnly = false;
            this.geosurfaceRadioButtons.RealMaximumSize = new System.Drawing.Size(0, 0);
            this.geosurfaceRadioButtons.RealMinimumSize = new System.Drawing.Size(0, 0);
            this.geosurfaceRadioButtons.CheckedChanged += new System.EventHandler(this.geosurfaceRadioButtons_CheckedChanged);
            // 
            // ImportDXF3D
            // 
            this.AcceptButton = this.m_btnOK;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.m_btnCancel;
            this.Controls.Add(this.m_cbSurfaceFile);
            this.Controls.Add(this.geosurfaceGroupBox);
            this.Controls.Add(this.m_labelControlDXF);
            this.Controls.Add(this.m_fileEditControlDXF);
            this.Controls.Add(this.m_panelButtons);
            this.HelpTopicID = "selrivan.Ixritra_GX_Map_ImportDXF3D";
            this.Name = "ImportDXF3D";
            this.m_panelButtons.ResumeLayout(false);
            this.geosurfaceGroupBox.ResumeLayout(false);
            this.geosurfaceGroupBox.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion WINDOWS FORM DESIGNER GENERATED CODE
    }
}
