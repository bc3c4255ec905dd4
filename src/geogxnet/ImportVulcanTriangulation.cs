/*
 * Imports one or more Vulcan triangulation files into a 3D view, either as separate view groups or
 * merged into a new or existing geosurface file that is then drawn. InitializeForm restores the
 * saved choices and requires a 3D view; Run shows the dialog when interactive, then Execute
 * validates again, gets a coordinate system from the wizard using the first file, and hands off to
 * ExecuteCore, which picks one of three import paths. Each path draws through LoadDataIntoView,
 * which locks the map, opens the view chosen by DetermineTargetView, runs a callback and releases
 * everything. Control events keep the geosurface controls in step with the checkbox and radio
 * choice, and fill in a default output path. FilesSelectedForImport is the single parser of the
 * '|'-separated input text, shared by validation, execution and auto-fill.
 */
using Ixritra.GX.Controls;
using Ixritra.GX.Controls.Helpers;
using Ixritra.GX.CoordSysWizard;
using GeoEngine.Core.GXNet;
using Ixritra.Desktop.GXNet;
using System;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;

/// ***************************************************************************** 
/// 
///  DESCRIPTION:  Imports Vulcan Triangulation files into IxriTra format
///
///  NOTES:        Run this GX from a 3d Model view
///
/// ******************************************************************************
namespace Ixritra.GX
{
    [Translation("core", "GX/Voxel")]
    public class ImportVulcanTriangulation : BaseForm
    {
        private IContainer components;

        private PanelControl m_panelButtons;
        private ButtonControl m_btnOK;
        private ButtonControl m_btnCancel;

        private INI ini; // The INI class that will perform the serialization and parameter management for this dialog
        private GroupBoxControl geosurfaceGroupBox;
        private CheckBoxControl importAsSurfaceCheckbox;
        private LabelControl label4;
        /// <summary>
        /// Value 0 means create a new geosurface and 1 means append to an existing one; every
        /// branch in this class tests it that way.
        /// </summary>
        private DualChoiceRadioControl geosurfaceRadioButtons;
        private LabelControl label5;
        private FileEditControl geosurfaceFilename;
        private LabelControl label3;
        /// <summary>
        /// Holds one or more input paths joined by '|'; read them through FilesSelectedForImport,
        /// not strFilePath directly.
        /// </summary>
        private FileEditControl inputFilenames;

        public ImportVulcanTriangulation()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The handle is passed to BaseForm unchanged; control setup is the same as in the
        /// parameterless constructor.
        /// </summary>
        public ImportVulcanTriangulation(IntPtr pGeo)
            : base(pGeo)
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        protected override void InitializeForm()
        {
            // TranslateControls runs before base.InitializeForm, and the INI-driven control values
            // are set inside the same grow bracket so the form is sized after translation.
            StartGrowFormDuringTranslation(); // Everything between this and EndGrowFormDuringTranslation will be translated

            TranslateControls();

            base.InitializeForm();

            if (CSYS.iInteractive() == 1)
            {
                // This GX can only be run from within the 3D viewer.
                CEMAP hEMAP = CEMAP.Current();
                if (hEMAP.iIs3DView() == 0)
                    CSYS.Abort(_("This GX can only be run from within the 3D viewer."));
            }

            // Normalises the stored value: only an exact 1 selects the existing-geosurface option,
            // so any other stored number falls back to creating a new one.
            geosurfaceRadioButtons.SetCurrentValue(
                ini.GetInt(_n("USE_EXISTING_GEOSURFACE")) == 1 ? 1 : 0
            );

            importAsSurfaceCheckbox.Checked = ini.GetInt(_n("IMPORT_INTO_GEOSURFACE")) == 1;

            // Must follow the two assignments above, because the enabled, required and open/save
            // state is derived from them.
            RefreshGeosurfaceControls();

            EndGrowFormDuringTranslation();
        }

        /// <summary>
        /// Returns false on the first problem found and appends its text to strINIError; later
        /// checks are not reached.
        /// </summary>
        public override bool bValidateDialog(ref string strINIError, bool bUseErrorProvider)
        {
            if (!base.bValidateDialog(ref strINIError, bUseErrorProvider))
                return false;

            // The per-file triangulation check runs only when the error provider is in use, so the
            // call from Execute (which passes false) skips it and keeps only the geosurface lock
            // check.
            if (bUseErrorProvider)
            {
                foreach (string fileToImport in FilesSelectedForImport)
                {
                    // Inputs whose extension matches this one, compared case-insensitively, bypass
                    // the triangulation validity check.
                    if (!string.Equals(Path.GetExtension(fileToImport), _n(".fake_data"), StringComparison.OrdinalIgnoreCase))
                    {
                        if (CVULCAN.IsValidTriangulationFile(fileToImport) == 0)
                        {
                            string strError = string.Format(_("'{0}' is not a valid triangulation file."), Path.GetFileName(fileToImport));
                            ControlErrorProvider.SetError(inputFilenames, strError);
                            strINIError += strError;
                            return false;
                        }
                    }
                }
            }

            if (importAsSurfaceCheckbox.Checked)
            {
                // The lock check applies only to the create-new option, because that path deletes
                // and rewrites the file; the existing-geosurface option is not checked here.
                if (geosurfaceRadioButtons.CurrentValue() == 0) // checks if the Create New option is selected
                {
                    string file = geosurfaceFilename.strFilePath();
                    if (File.Exists(file))
                    {
                        try
                        {
                            // Opening for read/write with FileShare.None throws IOException if
                            // another process holds the file, which is the only signal this test
                            // uses; the stream is closed again at once.
                            using (var fs = File.Open(file, FileMode.Open, FileAccess.ReadWrite, FileShare.None))
                            {
                                // Nothing to hold this test !!!
                            }
                        }
                        catch(IOException)
                        {
                            string strError = string.Format(_("Output geosurface file is in use and cannot be overwritten."));
                            ControlErrorProvider.SetError(geosurfaceFilename, strError);
                            strINIError += strError;
                            return false;
                        }
                    }
                }
            }
            return true;
        }

        [CGX("")]
        public void Run()
        {
            // Starts as OK so that a non-interactive run, which never shows the dialog, goes
            // straight on to Execute with the stored settings.
            DialogResult result = DialogResult.OK;
            try
            {
                InitializeForm();
                if (CSYS.iInteractive() != 0)
                    result = ShowDialog();
            }
            catch (ApplicationException e2)
            {
                // ... we use abort message boxes that cancel after exiting ShowDialog() to help
                // us jump out of Control.Validation code somehow in .NET with no compiler warnings
                if (e2.Message.Length > 0)
                    CSYS.Abort(e2.Message);
                else
                    result = DialogResult.Cancel;
            }
            catch (Exception e)
            {
                // Any other failure during setup or the dialog is wrapped by
                // CreateGXFailureMessage before aborting.
                CSYS.Abort(CreateGXFailureMessage(e.Message));
            }
            if (result == DialogResult.OK)
            {
                // ... the last thing to do is to perform the execution of the GX ...
                try
                {
                    Execute();

                }
                catch (Exception ee)
                {
                    // An exception with an empty message ends the run quietly, with no abort text.
                    if (ee.Message.Length > 0)
                        CSYS.Abort(ee.Message);
                }
            }
        }

        private void Execute()
        {
            string strError = string.Empty;
            // Validates again because a non-interactive run never passed through the OK button
            // handler.
            if (!bValidateDialog(ref strError, false))
            {
                CSYS.Abort(strError);
            }

            string[] filesToImport = FilesSelectedForImport;
            if (filesToImport.Length == 0)
                return;

            // The first selected file is the one handed to the wizard; the resulting coordinate
            // system is applied to every file in the batch, and the using block disposes it after
            // the import.
            using (CIPJ dataIPJ = CoordSysWizardMain.GetIPJForImportOfFormatsWithoutCS(ini.GroupName, _("00t name"), filesToImport[0]))
            {
                if (dataIPJ == null)
                {
                    // A null coordinate system ends the import without an error and without
                    // touching the view.
                    return;
                }

                ExecuteCore(filesToImport, dataIPJ);
            }
        }

        private void ExecuteCore(string[] filesToImport, CIPJ ipj)
        {
            // The progress meter is switched on here and switched off in the finally block, so it
            // is cleared even when an import step throws.
            CSYS.Progress(1);
            CSYS.ProgName(_("Importing triangulation files"), 1);

            try
            {
                if (importAsSurfaceCheckbox.Checked)
                {
                    string surfaceFilename = geosurfaceFilename.strFilePath();

                    // Create New Output option is selected
                    if (geosurfaceRadioButtons.CurrentValue() == 0)
                        ImportIntoNewGeosurfaceAndDisplay(ipj, filesToImport, surfaceFilename);
                    else
                        ImportIntoExistingGeosurfaceAndDisplay(ipj, filesToImport, surfaceFilename);
                }
                else
                {
                    // Without the geosurface option each file becomes its own group in the view,
                    // and no surface file is written.
                    ImportIntoView(ipj, filesToImport);
                }
            }
            finally
            {
                CSYS.Progress(0); // turn off the progress meter
            }
        }

        /// <summary>
        /// Any old file at the target path is deleted first so the first input creates a fresh
        /// surface and each later input appends to it.
        /// </summary>
        private void ImportIntoNewGeosurfaceAndDisplay(CIPJ dataIPJ, string[] filesToImport, string newGeosurfaceFilename)
        {
            if (File.Exists(newGeosurfaceFilename))
                File.Delete(newGeosurfaceFilename);

            foreach (int i in Enumerable.Range(0, filesToImport.Length))
            {
                // A stop request returns at once, leaving whatever was already written on disk
                // undrawn.
                if (CSYS.iCheckStop() == 1)
                    return;

                CSYS.ProgName(string.Format(_("Importing '{0}'"), Path.GetFileName(filesToImport[i])), 0);
                // Progress shows the share of files started: with 4 files, index 1 reports
                // (int)(100.0 * 1 / 4) = 25, and the final 100 is set only after the loop.
                CSYS.ProgUpdate((int)(100.0 * i / filesToImport.Length));

                if (i == 0)
                    CSURFACE.CreateFromVulcanTriangulation(filesToImport[i], dataIPJ, newGeosurfaceFilename);
                else
                    CSURFACE.AppendVulcanTriangulation(filesToImport[i], dataIPJ, newGeosurfaceFilename);
            }

            if (CSYS.iCheckStop() == 1)
                return;

            CSYS.ProgName(_("Loading geosurface"), 0);
            CSYS.ProgUpdate(100);

            // The drawn group is named after the surface file, so "pit.ixritra_surface" becomes
            // group "SURF_pit".
            string groupName = string.Format(_n("SURF_{0}"), Path.GetFileNameWithoutExtension(newGeosurfaceFilename));
            LoadDataIntoView(hMVIEW => hMVIEW.DrawSurface3DFromFile(groupName, newGeosurfaceFilename));
        }

        /// <summary>
        /// Unlike the new-surface path, nothing is deleted and every input, including the first, is
        /// appended to the given file.
        /// </summary>
        private void ImportIntoExistingGeosurfaceAndDisplay(CIPJ dataIPJ, string[] filesToImport, string existingGeosurfaceFilename)
        {
            foreach (int i in Enumerable.Range(0, filesToImport.Length))
            {
                if (CSYS.iCheckStop() == 1)
                    return;

                CSYS.ProgName(string.Format(_("Importing '{0}'"), Path.GetFileName(filesToImport[i])), 0);
                CSYS.ProgUpdate((int)(100.0 * i / filesToImport.Length));

                CSURFACE.AppendVulcanTriangulation(filesToImport[i], dataIPJ, existingGeosurfaceFilename);
            }

            if (CSYS.iCheckStop() == 1)
                return;

            CSYS.ProgName(_("Loading geosurface"), 0);
            CSYS.ProgUpdate(100);

            string groupName = string.Format(_n("SURF_{0}"), Path.GetFileNameWithoutExtension(existingGeosurfaceFilename));
            LoadDataIntoView(hMVIEW => hMVIEW.DrawSurface3DFromFile(groupName, existingGeosurfaceFilename));
        }

        /// <summary>
        /// Each file is drawn in its own LoadDataIntoView call, so the map is locked and released
        /// once per file rather than once for the batch.
        /// </summary>
        private void ImportIntoView(CIPJ dataIPJ, string[] filesToImport)
        {
            foreach (int i in Enumerable.Range(0, filesToImport.Length))
            {
                if (CSYS.iCheckStop() == 1)
                    return;

                CSYS.ProgName(string.Format(_("Importing '{0}'"), Path.GetFileName(filesToImport[i])), 0);
                CSYS.ProgUpdate((int)(100.0 * i / filesToImport.Length));

                // Two inputs with the same base name from different folders map to the same group,
                // so the later one replaces the earlier through DeleteIfPresent.
                string groupName = Path.GetFileNameWithoutExtension(filesToImport[i]);

                LoadDataIntoView(hMVIEW =>
                {
                    InitializeViewIpjIfRequired(hMVIEW, dataIPJ);
                    DeleteIfPresent(hMVIEW, groupName);
                    CVULCAN.TriangulationToView(filesToImport[i], dataIPJ, hMVIEW, groupName);
                });
            }
        }

        /// <summary>
        /// Leaves the view untouched when the data's source type is 4; otherwise the data
        /// projection becomes the view's own projection when the view's source type is 4, and only
        /// its working projection when the view already has one.
        /// </summary>
        private void InitializeViewIpjIfRequired(CMVIEW view, CIPJ dataIPJ)
        {
            if (dataIPJ.iSourceType() == 4)
            {
                // when the coordinate system is undefined this creates an infinite loop
                // where engine wants to ask user for which coordinate system to use
                // but we do not let it because we assume the user knows what they are doing
                return;
            }

            using (CIPJ destinationIpj = CIPJ.Create())
            {
                view.GetIPJ(destinationIpj);
                if (destinationIpj.iSourceType() == 4)
                {
                    view.SetIPJ(dataIPJ);
                }
                else
                {
                    view.SetWorkingIPJ(dataIPJ);
                }
            }
        }

        /// <summary>
        /// Release order is the reverse of acquisition: view projection, then view, then Clean and
        /// UnLock of the map; UnLock runs only when Lock succeeded, so an exception from
        /// DetermineTargetView releases nothing.
        /// </summary>
        private void LoadDataIntoView(Action<CMVIEW> loadFunction)
        {
            CEMAP hEMAP = CEMAP.Current();
            CMAP hMAP = null;
            CMVIEW hMVIEW = null;
            CIPJ viewIpj = null;

            try
            {
                string viewName = DetermineTargetView(hEMAP);

                hMAP = hEMAP.Lock();
                hMVIEW = CMVIEW.Create(hMAP, viewName, 2);
                viewIpj = CIPJ.Create();
                hMVIEW.GetIPJ(viewIpj);

                // The view is opened before this check, so the finally block still disposes it
                // when the named view is not 3D.
                if (hMVIEW.iIsView3D() == 0)
                    CSYS.Abort(string.Format(_("The specified view '{0}' is not a 3D view"), viewName));

                // Runs while the map is locked; an exception from the callback still reaches the
                // cleanup below.
                loadFunction(hMVIEW);
            }
            finally
            {
                // ... clean up anything that we loaded
                if (viewIpj != null)
                    viewIpj.Dispose();

                if (hMVIEW != null)
                    hMVIEW.Dispose();

                if (hMAP != null)
                {
                    hMAP.Clean();
                    hEMAP.UnLock();
                    hMAP = null;
                }
            }
        }

        /// <summary>
        /// An interactive run records the current 3D view name under VIEW in this dialog's group,
        /// and a later non-interactive run reads it back, falling back to the current 3D view when
        /// nothing is stored.
        /// </summary>
        private string DetermineTargetView(CEMAP hEMAP)
        {
            string viewName = null;

            if (CSYS.iInteractive() == 1)
            {
                hEMAP.IGet3DViewName(ref viewName);
                CSYS.SetString(ini.GroupName, _n("VIEW"), viewName);
            }
            else
            {
                CSYS.GtString(ini.GroupName, _n("VIEW"), ref viewName);
                if (string.IsNullOrEmpty(viewName))
                    hEMAP.IGet3DViewName(ref viewName);
            }

            return viewName;
        }

        private void DeleteIfPresent(CMVIEW mview, string name)
        {
            if (mview.iExistGroup(name) != 0)
                mview.DeleteGroup(name);
        }

        /// <summary>
        /// The button's DialogResult is OK from the designer, so resetting it to None is what keeps
        /// the dialog open after a failed check or an exception.
        /// </summary>
        private void m_btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                if (!this.bValidateDialog())
                {
                    this.DialogResult = DialogResult.None;
                    return;
                }

                // Saved only after validation passes, so invalid entries are never written to the
                // settings.
                ini.SyncDiskToMatchCurrentControls();
            }
            catch (Exception ee)
            {
                if (ee.Message.Length > 0)
                    MessageBox.Show(ee.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);

                // Clears the pending error state after the message box so the dialog can be used
                // again.
                CSYS.iClearErrAP();
                this.DialogResult = DialogResult.None;
            }
        }

        /// <summary>
        /// Create-new turns the path box into a save box that prompts before overwriting;
        /// use-existing turns it into an open box without a prompt; the whole group is enabled and
        /// required only while the checkbox is on.
        /// </summary>
        private void RefreshGeosurfaceControls()
        {
            bool createNewGeosurfaceSelected = geosurfaceRadioButtons.CurrentValue() == 0;
            geosurfaceGroupBox.Enabled = importAsSurfaceCheckbox.Checked;
            geosurfaceFilename.Required = importAsSurfaceCheckbox.Checked;
            geosurfaceFilename.FileOpenSave = createNewGeosurfaceSelected ? FileOpenSaveEnum.SAVE : FileOpenSaveEnum.OPEN;
            geosurfaceFilename.DisplayOverwritePromptgDuringValidation = createNewGeosurfaceSelected ? DisplayOverwritePromptDuringValidationEnum.YES : DisplayOverwritePromptDuringValidationEnum.NO;
        }

        private void importAsSurfaceCheckbox_CheckedChanged(object sender, EventArgs e)
        {
            RefreshGeosurfaceControls();
            AutoPopulateGeosurfaceFile();
        }

        private void geosurfaceRadioButtons_CheckedChanged(object sender, EventArgs e)
        {
            RefreshGeosurfaceControls();
            AutoPopulateGeosurfaceFile();
        }

        private void inputFilenames_FileTextChanged(object sender, EventArgs e)
        {
            AutoPopulateGeosurfaceFile();
        }

        private void inputFilenames_TextChanged(object sender, EventArgs e)
        {
            // This event gets triggered when using the context menu option.
            if (inputFilenames.MultipleFiles)
                AutoPopulateGeosurfaceFile();
        }

        /// <summary>
        /// Runs only when interactive, with the geosurface option on and create-new selected; it
        /// then replaces whatever output path is in the box with one built from the first input
        /// file.
        /// </summary>
        private void AutoPopulateGeosurfaceFile()
        {
            if (CSYS.iInteractive() == 0) // only auto-populate when running in interactive mode
                return;

            if (!importAsSurfaceCheckbox.Checked)
                return;

            // Only auto populate if creating a new geosurface
            if (geosurfaceRadioButtons.CurrentValue() == 1)
                return;

            string[] filesToImport = FilesSelectedForImport;
            if (filesToImport.Length == 0)
                return;

            geosurfaceFilename.SetFilePath(MakeDefaultFilename(filesToImport[0]));
        }

        /// <summary>
        /// Keeps the input's base name, swaps its extension and places it in the directory returned
        /// by CSYS.IGetDirectory: with "C:\data\pit.00t" and "C:\out\", the result is
        /// "C:\out\pit.ixritra_surface".
        /// </summary>
        private static string MakeDefaultFilename(string triangulationFilename)
        {
            string outputPath = "";
            CSYS.IGetDirectory(0, ref outputPath);
            return Path.Combine(
                Path.GetDirectoryName(outputPath), 
                Path.ChangeExtension(Path.GetFileName(triangulationFilename), _n("ixritra_surface"))
                );
        }

        private string[] FilesSelectedForImport
        {
            get
            {
                // Empty entries are removed, so an empty box or stray '|' separators give a
                // zero-length array rather than blank paths.
                var filesToImport = inputFilenames.strFilePath().Split(new char[] { '|' }, StringSplitOptions.RemoveEmptyEntries);

                if (filesToImport.Length > 1)
                {
                    // when opening multiple files ixritra inserts the directory only in front of the first item as opposed to all of them
                    foreach (int fileIndex in Enumerable.Range(1, filesToImport.Length - 1))
                        filesToImport[fileIndex] = Path.Combine(Path.GetDirectoryName(filesToImport[0]), Path.GetFileName(filesToImport[fileIndex]));
                }
                // Example: "C:\data\a.00t|b.00t" gives "C:\data\a.00t" and "C:\data\b.00t"; a
                // single entry is returned as typed.
                return filesToImport;
            }
        }

        /// <summary>
        /// Besides building the controls, binds the checkbox, radio pair and both file boxes to INI
        /// parameters in group IMPORTVULCANOOT; the integer defaults of 0 mean a first run starts
        /// with the geosurface option off and create-new selected.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ImportVulcanTriangulation));
            Ixritra.GX.Controls.IntParameter intparamIMPORT_INTO_GEOSURFACE = new Ixritra.GX.Controls.IntParameter();
            Ixritra.GX.Controls.IntParameter intparamUSE_EXISTING_GEOSURFACE = new Ixritra.GX.Controls.IntParameter();
            Ixritra.GX.Controls.StringParameter strparamINPUT_OOT = new Ixritra.GX.Controls.StringParameter();
            Ixritra.GX.Controls.StringParameter strparamOUTPUT_SURFACE = new Ixritra.GX.Controls.StringParameter();
            this.importAsSurfaceCheckbox = new Ixritra.GX.Controls.CheckBoxControl();
            this.geosurfaceRadioButtons = new Ixritra.GX.Controls.DualChoiceRadioControl();
            this.inputFilenames = new Ixritra.GX.Controls.FileEditControl();
            this.geosurfaceFilename = new Ixritra.GX.Controls.FileEditControl();
            this.m_panelButtons = new Ixritra.GX.Controls.PanelControl();
            this.m_btnOK = new Ixritra.GX.Controls.ButtonControl();
            this.m_btnCancel = new Ixritra.GX.Controls.ButtonControl();
            this.ini = new Ixritra.GX.Controls.INI(this.components);
            this.geosurfaceGroupBox = new Ixritra.GX.Controls.GroupBoxControl();
            this.label4 = new Ixritra.GX.Controls.LabelControl();
            this.label5 = new Ixritra.GX.Controls.LabelControl();
            this.label3 = new Ixritra.GX.Controls.LabelControl();
            this.m_panelButtons.SuspendLayout();
            this.geosurfaceGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // importAsSurfaceCheckbox
            // 
            resources.ApplyResources(this.importAsSurfaceCheckbox, "importAsSurfaceCheckbox");
            this.importAsSurfaceCheckbox.ErrorProviderBuddy = null;
            this.importAsSurfaceCheckbox.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.DistanceFromRight;
            this.importAsSurfaceCheckbox.Name = "importAsSurfaceCheckbox";
            this.importAsSurfaceCheckbox.RealMaximumSize = new System.Drawing.Size(0, 0);
            this.importAsSurfaceCheckbox.RealMinimumSize = new System.Drawing.Size(0, 0);
            this.importAsSurfaceCheckbox.CheckedChanged += new System.EventHandler(this.importAsSurfaceCheckbox_CheckedChanged);
            // 
            // geosurfaceRadioButtons
            // 
            resources.ApplyResources(this.geosurfaceRadioButtons, "geosurfaceRadioButtons");
            this.geosurfaceRadioButtons.EqualColumnWidths = false;
            this.geosurfaceRadioButtons.ErrorProviderBuddy = null;
            this.geosurfaceRadioButtons.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.DistanceFromRight;
            this.geosurfaceRadioButtons.Name = "geosurfaceRadioButtons";
            this.geosurfaceRadioButtons.ReadOnly = false;
            this.geosurfaceRadioButtons.RealMaximumSize = new System.Drawing.Size(0, 0);
            this.geosurfaceRadioButtons.RealMinimumSize = new System.Drawing.Size(0, 0);
            this.geosurfaceRadioButtons.CheckedChanged += new System.EventHandler(this.geosurfaceRadioButtons_CheckedChanged);
            // 
            // inputFilenames
            // 
            resources.ApplyResources(this.inputFilenames, "inputFilenames");
            this.inputFilenames.BrowseListItems = null;
            this.inputFilenames.ErrorProviderBuddy = null;
            this.inputFilenames.FileMustExist = Ixritra.GX.Controls.FileMustExistEnum.YES;
            this.inputFilenames.Filters = new Ixritra.GX.Controls.Helpers.FileFilters[] {
        Ixritra.GX.Controls.Helpers.FileFilters.Vulcan_Triangulation_files};
            this.inputFilenames.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.DistanceFromRight;
            this.inputFilenames.MultipleFiles = true;
            this.inputFilenames.Name = "inputFilenames";
            this.inputFilenames.TextChanged += new System.EventHandler(this.inputFilenames_TextChanged);
            this.inputFilenames.FileTextChanged += new System.EventHandler(this.inputFilenames_FileTextChanged);
            // 
            // geosurfaceFilename
            // 
            resources.ApplyResources(this.geosurfaceFilename, "geosurfaceFilename");
            this.geosurfaceFilename.BrowseListItems = null;
            this.geosurfaceFilename.DisplayOverwritePromptgDuringValidation = Ixritra.GX.Controls.DisplayOverwritePromptDuringValidationEnum.NO;
            this.geosurfaceFilename.ErrorProviderBuddy = null;
            this.geosurfaceFilename.FileOpenSave = Ixritra.GX.Controls.FileOpenSaveEnum.SAVE;
            this.geosurfaceFilename.Filters = new Ixritra.GX.Controls.Helpers.FileFilters[] {
        Ixritra.GX.Controls.Helpers.FileFilters.Geosurface_files};
            this.geosurfaceFilename.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.DistanceFromRight;
            this.geosurfaceFilename.Name = "geosurfaceFilename";
            this.geosurfaceFilename.Required = false;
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
            // ini
            // 
            this.ini.ContainerControl = this;
            this.ini.GroupName = "IMPORTVULCANOOT";
            this.ini.GSColorParameters = new Ixritra.GX.Controls.GSColorParameter[0];
            intparamIMPORT_INTO_GEOSURFACE.BuddyControl = this.importAsSurfaceCheckbox;
            intparamIMPORT_INTO_GEOSURFACE.DefaultValue = 0;
            intparamIMPORT_INTO_GEOSURFACE.HelpDescription = "(none)";
            intparamIMPORT_INTO_GEOSURFACE.Name = "IMPORT_INTO_GEOSURFACE";
            intparamUSE_EXISTING_GEOSURFACE.BuddyControl = this.geosurfaceRadioButtons;
            intparamUSE_EXISTING_GEOSURFACE.DefaultValue = 0;
            intparamUSE_EXISTING_GEOSURFACE.HelpDescription = "(none)";
            intparamUSE_EXISTING_GEOSURFACE.Name = "USE_EXISTING_GEOSURFACE";
            this.ini.IntParameters = new Ixritra.GX.Controls.IntParameter[] {
        intparamIMPORT_INTO_GEOSURFACE,
        intparamUSE_EXISTING_GEOSURFACE};
            this.ini.RealParameters = new Ixritra.GX.Controls.RealParameter[0];
            strparamINPUT_OOT.BuddyControl = this.inputFilenames;
            strparamINPUT_OOT.DefaultValue = "";
            strparamINPUT_OOT.HelpDescription = "(none)";
            strparamINPUT_OOT.Name = "INPUT_OOT";
            strparamOUTPUT_SURFACE.BuddyControl = this.geosurfaceFilename;
            strparamOUTPUT_SURFACE.DefaultValue = "";
            strparamOUTPUT_SURFACE.HelpDescription = "(none)";
            strparamOUTPUT_SURFACE.Name = "OUTPUT_SURFACE";
            this.ini.StringParameters = new Ixritra.GX.Controls.StringParameter[] {
        strparamINPUT_OOT,
        strparamOUTPUT_SURFACE};
            // 
            // geosurfaceGroupBox
            // 
            resources.ApplyResources(this.geosurfaceGroupBox, "geosurfaceGroupBox");
            this.geosurfaceGroupBox.Controls.Add(this.label4);
            this.geosurfaceGroupBox.Controls.Add(this.geosurfaceRadioButtons);
            this.geosurfaceGroupBox.Controls.Add(this.label5);
            this.geosurfaceGroupBox.Controls.Add(this.geosurfaceFilename);
            this.geosurfaceGroupBox.Name = "geosurfaceGroupBox";
            this.geosurfaceGroupBox.TabStop = false;
            // 
            // label4
            // 
            this.label4.BuddyControl = this.geosurfaceRadioButtons;
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // label5
            // 
            this.label5.BuddyControl = this.geosurfaceFilename;
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // label3
            // 
            this.label3.BuddyControl = this.inputFilenames;
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // ImportVulcanTriangulation
            // 
            this.AcceptButton = this.m_btnOK;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.m_btnCancel;
            this.Controls.Add(this.importAsSurfaceCheckbox);
            this.Controls.Add(this.geosurfaceGroupBox);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.inputFilenames);
            this.Controls.Add(this.m_panelButtons);
            this.HelpTopicID = "geogxnet.import_vulcan_triangulations_gx";
            this.Name = "ImportVulcanTriangulation";
            this.m_panelButtons.ResumeLayout(false);
            this.geosurfaceGroupBox.ResumeLayout(false);
            this.geosurfaceGroupBox.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
