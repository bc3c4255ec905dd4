/*
 * Shows a dialog that takes one or more surface or grid files, an output tag and a hole scope,
 * intersects the drillhole project's holes with each surface, and writes the results to a .gdb
 * database. InitializeForm works out the project database and directory and fills the controls
 * from saved settings. bValidateDialog checks the tag, the files, that holes exist and that the
 * output is not the input, and asks whether to append. Execute then builds or opens the output and
 * runs the intersections. The project handle m_hDH is shared by these steps: validation may
 * replace it and Execute disposes it. Run drives the order: initialize, show the dialog or
 * refresh, then execute on OK.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Runtime;

using Ixritra.GX.Controls;
using Ixritra.GX.Controls.Helpers;
using Ixritra.Desktop.GXNet;
using GeoEngine.Core.GXNet;

using GeoC = GeoEngine.Core.GXNet;
using Desk = Ixritra.Desktop.GXNet;

namespace Ixritra.GX.DrillHole
{
    [Translation("drillhole", "GX")]
    public class SurfaceIntersections : BaseForm
    {
        /// <summary>
        /// Path of the project database. GetOutputGDBFilePath takes its prefix from it, and
        /// validation compares the output path against it.
        /// </summary>
        private string m_drillholeGDBFile = string.Empty;
        /// <summary>
        /// Folder for the output .gdb, used only when it exists on disk.
        /// </summary>
        private string m_drillholeProjectDir = string.Empty;
        /// <summary>
        /// Drillhole project handle. Validation may swap it for another loaded database's handle,
        /// and Execute disposes and clears it after the intersections.
        /// </summary>
        private CDH m_hDH;
        /// <summary>
        /// True only after a Yes to the append prompt; otherwise Execute deletes and recreates the
        /// output database.
        /// </summary>
        private bool m_appendToExistingDB;

        public SurfaceIntersections()
        {
            InitializeComponent();
        }

        public SurfaceIntersections(IntPtr pGeo)
            : base(pGeo)
        {
            InitializeComponent();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    if (m_hDH != null)
                    {
                        m_hDH.Dispose();
                    }
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private System.ComponentModel.IContainer components;
        private Ixritra.GX.Controls.PanelControl m_panelButtons;
        private Ixritra.GX.Controls.ButtonControl m_btnOK;
        private Ixritra.GX.Controls.ButtonControl m_btnCancel;
        private Ixritra.GX.Controls.LabelControl surfaceLabel;
        private Ixritra.GX.Controls.INI ini;
        private Ixritra.GX.Controls.FileEditControl surfaceBox;
        private Ixritra.GX.Controls.EditStringControl outputDBTagBox;
        private Ixritra.GX.Controls.LabelControl tagLabel;
        private Ixritra.GX.Controls.LabelControl holeSelectionLabel;
        private Ixritra.GX.Controls.ComboBoxControl holeSelectionBox;

        /// <summary>
        /// Resolves the project database and output folder, then restores the tag and hole scope
        /// from the SURFACE_INTERSECTIONS settings group.
        /// </summary>
        protected override void InitializeForm()
        {
            StartGrowFormDuringTranslation();
            TranslateControls();
            base.InitializeForm();

            // 
            // Load up the drillhole project .gdb to get the necessary file paths
            //

            if (CDH.iHaveCurrent() == 0 && GeoC.CSYS.iInteractive() == 1)
            {
                // With no current project in an interactive session, the saved project directory
                // is the starting point for a browse, and the chosen database is opened as the
                // project.
                GeoC.CSYS.GtString("DH", "PROJECT_DIR", ref m_drillholeProjectDir);
                if (!Directory.Exists(m_drillholeProjectDir))
                {
                    GeoC.CSYS.IGetDirectory(0, ref m_drillholeProjectDir);
                }
                m_drillholeGDBFile = m_drillholeProjectDir;
                if (!PathUI.bBrowseForDHProject(null, _("Open an existing drill hole project"), ref m_drillholeGDBFile, false))
                {
                    GeoC.CSYS.Cancel();
                }
                m_hDH = CDH.Open(m_drillholeGDBFile);
            }
            else
            {
                // Otherwise a current database is required, and the project handle is created from
                // that database's name.
                if (CEDB.iHaveCurrent() == 0)
                {
                    GeoC.CSYS.Abort(_("You must have a drill project loaded to use this method."));
                }
                CEDB hEDB = CEDB.CurrentNoActivate();
                hEDB.IGetName(ref m_drillholeGDBFile);
                m_hDH = CDH.Create(m_drillholeGDBFile);

                if (GeoC.CSYS.iInteractive() == 1)
                {

                    // The output folder comes from the saved setting, then the open database's own
                    // folder, then a prompt.
                    GeoC.CSYS.GtString("DH", "PROJECT_DIR", ref m_drillholeProjectDir);
                    if (!Directory.Exists(m_drillholeProjectDir))
                    {
                        // If a .gdb is open (as it is), try to obtain the directory from that.
                        if (File.Exists(m_drillholeGDBFile))
                        {
                            m_drillholeProjectDir = Path.GetDirectoryName(m_drillholeGDBFile);
                        }
                        else
                        {
                            // If we don't have that then ask the user.
                            GeoC.CSYS.IGetDirectory(0, ref m_drillholeProjectDir);
                        }
                    }
                }
            }

            //
            // Control Population
            //
            string tag = string.Empty;
            // The last tag used is restored; if no setting exists the box is left empty.
            if (1 == GeoC.CSYS.iExistString(ini.GroupName, "OUTPUT_DB_TAG"))
            {
                GeoC.CSYS.GtString(ini.GroupName, "OUTPUT_DB_TAG", ref tag);
            }
            this.outputDBTagBox.Text = tag;

            // Item order matters. Index 0 means selected holes and index 1 means all holes, and
            // both validation and Execute test these indices.
            holeSelectionBox.AddItem(_("Selected holes"), 0);
            holeSelectionBox.AddItem(_("All holes"), 1);
            int holeSelectionIndex = 0;
            if (1 == GeoC.CSYS.iExistInt(ini.GroupName, "HOLE_SELECTION"))
            {
                holeSelectionIndex = GeoC.CSYS.iGetInt(ini.GroupName, "HOLE_SELECTION");
            }
            this.holeSelectionBox.SelectedIndex = holeSelectionIndex;

            EndGrowFormDuringTranslation();
        }

        /// <summary>
        /// Checks run in sequence, and each one is skipped once valid is false, so the first
        /// failure stops the rest. A Cancel at the append prompt also returns false.
        /// </summary>
        public override bool bValidateDialog(ref string strINIError, bool bUseErrorProvider)
        {
            bool valid = true;
            if (!base.bValidateDialog(ref strINIError, bUseErrorProvider))
            {
                valid = false;
            }

            if (valid)
            {
                // Validate the filename safety
                this.ControlErrorProvider.SetError(outputDBTagBox, string.Empty);

                // Only ASCII letters, digits and underscore pass, because the tag becomes part of
                // the output file name. For example, "top_1" passes but "top-1" fails at the '-'.
                // An empty tag passes this loop.
                const string validChars = "_0123456789ABCDEFGHIJKLMNOPQRSTUVWXYZabcdefghijklmnopqrstuvwxyz";

                string tag = this.outputDBTagBox.Text;
                foreach (Char c in tag)
                {
                    if (!validChars.Contains(c.ToString()))
                    {
                        valid = false;
                        this.ControlErrorProvider.SetError(outputDBTagBox, _("Enter alphanumeric characters or underscores only"));
                        break;
                    }
                }

                if (valid)
                {
                    // The comparison ignores case: "MyAssay" lowers to "myassay" and is refused.
                    // This keeps the output name from ending like the collar, assay or survey
                    // databases that the fallback below searches for.
                    if (tag.ToLower().EndsWith(_n("collar"))
                        || tag.ToLower().EndsWith(_n("assay"))
                        || tag.ToLower().EndsWith(_n("survey")))
                    {
                        valid = false;
                        this.ControlErrorProvider.SetError(outputDBTagBox, _("Disallowed tag name"));
                    }
                }
            }

            if (valid)
            {
                this.ControlErrorProvider.SetError(surfaceBox, string.Empty);

                // Check the input surface/grid files
                string[] surfaceFiles = this.surfaceBox.strFilePath().Split(new char[] { Convert.ToChar("|") }, StringSplitOptions.RemoveEmptyEntries);
                // The file box holds a '|'-separated list. Entries after the first are joined to
                // the first entry's folder, so "d\a.grd|b.grd" yields "d\a.grd" and "d\b.grd". A
                // rooted later entry is left unchanged by Path.Combine. Execute repeats this same
                // parsing.
                for (int i = 0; i < surfaceFiles.Length; i++)
                {
                    string surfaceFile = surfaceFiles[i].Trim();
                    if (i > 0)
                    {
                        surfaceFile = Path.Combine(Path.GetDirectoryName(surfaceFiles[0].Trim()), surfaceFile);
                    }

                    if (!File.Exists(surfaceFile))
                    {
                        valid = false;
                        this.ControlErrorProvider.SetError(surfaceBox, string.Format(_("File does not exist: {0}"), surfaceFile));
                        break;
                    }
                    else
                    {
                        string ext = Path.GetExtension(surfaceFile);
                        // Accepts an extension equal to .ixritra_surface ignoring case, or any
                        // lower-cased extension that contains .grd.
                        if (string.Compare(ext, _n(".ixritra_surface"), true) != 0 && !ext.ToLower().Contains(_n(".grd")))
                        {
                            valid = false;
                            this.ControlErrorProvider.SetError(surfaceBox, _("Only .ixritra_surface and .grd files are allowed."));
                            break;
                        }
                    }
                }
            }

            //
            // Check that the project actually has holes loaded
            //
            if (valid)
            {
                // The hole list follows the scope: index 0 fills it with HoleLST and index 1 with
                // HoleLST2. An empty list fails validation with a message box.
                using (GeoC.CLST hLST = GeoC.CLST.Create(128))
                {
                    if (this.holeSelectionBox.SelectedIndex == 0)
                    {
                        m_hDH.HoleLST(hLST);
                    }
                    else if (this.holeSelectionBox.SelectedIndex == 1)
                    {
                        m_hDH.HoleLST2(hLST);
                    }
                    if (hLST.iSize() == 0)
                    {
                        MessageBox.Show(
                            _("There are no holes to process."),
                            _("No Holes"),
                            MessageBoxButtons.OK, MessageBoxIcon.Error);
                        valid = false;
                    }
                }
            }

            //
            // Check that the output is not the input database.
            //
            if (valid)
            {
                string outputFile = GetOutputGDBFilePath();
                // Full paths are compared without regard to case. If the output would overwrite
                // the project database, the project is rebound to another loaded database instead.
                if (string.Compare(Path.GetFullPath(outputFile), Path.GetFullPath(m_drillholeGDBFile), true) == 0)
                {
                    bool foundIt = false;
                    // The current drillhole database is also the output database,
                    // so try to switch to the "collar" database.
                    using (GeoC.CLST hLST = GeoC.CLST.Create(4096))
                    {
                        // Loaded databases are scanned in list order, and the first name ending in
                        // collar.gdb, assay.gdb or survey.gdb that yields a handle becomes the
                        // project. The old handle is disposed before the new one is created.
                        CEDB.iGetDatabasesLST(hLST, 0);
                        int size = hLST.iSize();
                        if (size > 0)
                        {
                            // We'll try a couple of options
                            for (int i = 0; i < size; i++)
                            {
                                string file = string.Empty;
                                hLST.GtItem(0,i,ref file);
                                if (file.ToLower().EndsWith(_n("collar.gdb"))
                                    || file.ToLower().EndsWith(_n("assay.gdb"))
                                    || file.ToLower().EndsWith(_n("survey.gdb")))
                                {
                                    if (m_hDH != null)
                                    {
                                        m_hDH.Dispose();
                                    }
                                    m_hDH = CDH.Create(file);
                                    if (m_hDH != null)
                                    {
                                        m_drillholeGDBFile = file;
                                        foundIt = true;
                                        break;
                                    }
                                }
                            }
                        }
                    }
                    // If no such database is found, the dialog stays invalid; the message appears
                    // only in an interactive session.
                    if (!foundIt)
                    {
                        if (GeoC.CSYS.iInteractive() == 1)
                        {
                            MessageBox.Show(_("No drillhole project loaded."), _("Surface Intersections"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                        valid = false;
                    }
                }
            }

            if (valid)
            {
                if (GeoC.CSYS.iInteractive() == 1)
                {

                    // The path is recomputed because the rebinding above may have changed
                    // m_drillholeGDBFile, and with it the name prefix.
                    string outDBFile = GetOutputGDBFilePath();
                    if (File.Exists(outDBFile))
                    {
                        DialogResult drResult = MessageBox.Show(
                            string.Format(_("Append to existing {0}? Clicking No will overwrite it."), Path.GetFileName(outDBFile)),
                            _("Database Exists"),
                            MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                        // Yes appends and No overwrites, and both keep the dialog valid; Cancel
                        // fails validation.
                        m_appendToExistingDB = (DialogResult.Yes == drResult);
                        valid = !(DialogResult.Cancel == drResult);
                    }
                }
            }

            return valid;
        }


        [GeoC.CGXAttribute("")]
        public void Run()
        {
            // Defaults to OK so that a non-interactive run, which never shows the dialog, still
            // reaches Execute once the ini controls are refreshed.
            System.Windows.Forms.DialogResult result = System.Windows.Forms.DialogResult.OK;
            try
            {
                InitializeForm();

                if (GeoC.CSYS.iInteractive() == 1)
                {
                    result = this.ShowDialog();
                }
                else
                {
                    ini.RefreshControls();
                }
                
            }
            catch (ApplicationException ae)
            {
                // Only show the message if it is worth showing (not zero-length, for example)
                if (ae.Message.Length > 0)
                {
                    GeoC.CSYS.Abort(ae.Message);
                }
                else
                {
                    // User pressed Escape or Cancel
                    result = System.Windows.Forms.DialogResult.Cancel;
                }
            }
            catch (Exception e)
            {
                // Any other exception aborts with the message wrapped by CreateGXFailureMessage.
                GeoC.CSYS.Abort(CreateGXFailureMessage(e.Message));
            }

            //
            // Execute
            //
            if (result == DialogResult.OK)
            {
                try
                {
                    Execute();
                }
                catch (Exception ex)
                {
                    // An exception from Execute with an empty message ends the run without calling
                    // Abort.
                    if (ex.Message.Length > 0)
                    {
                        GeoC.CSYS.Abort(ex.Message);
                    }
                }
            }
        }

        private void Execute()
        {
            bool noIntersections = false;

            string outDBFile = GetOutputGDBFilePath();
            bool fNewDB = false;

            // A fresh database is built unless append was chosen and the file exists. If the
            // output is already loaded, the project handle and the loaded copy are released first
            // so the file can be deleted.
            if (!m_appendToExistingDB || !File.Exists(outDBFile))
            {
                // Check to see whether the output db has already been loaded
                if (CEDB.iLoaded(outDBFile) == 1)
                {
                    if (m_hDH != null)
                    {
                        m_hDH.Dispose();
                    }

                    m_hDH = null;
                    CEDB.UnLoad(outDBFile);
                }

                // Delete the .gdb file if we have one...
                if (File.Exists(outDBFile))
                    File.Delete(outDBFile);

                // Create a new
                GeoC.CDB.Create(outDBFile, 500, 20, 600, 10, 100, _n("SUPER"), string.Empty);
                // fNewDB lets the cleanup below delete the file again if nothing intersects.
                fNewDB = true;
            }

            // Get an edb and lock it for writing
            CEDB hEDB = CEDB.Load(outDBFile);
            GeoC.CDB hDB = hEDB.Lock();

            // m_hDH is null here only if it was released above to unload the output.
            if (m_hDH == null)
            {
                // Get a drillhole project handle
                m_hDH = CDH.Create(m_drillholeGDBFile);
            }

            // Save the selected holes and ensure we only intersect them with the surface/grid
            // as to avoid having to unselect the other input database's various .gdb files' channels.
            string lstSelect = Path.GetTempFileName();
            // The project's hole selection is saved to a temp file so it can be reapplied to the
            // output database afterwards.
            m_hDH.SaveSelect(lstSelect);

            try
            {
                string[] surfaceFiles = this.surfaceBox.strFilePath().Split(new char[] { Convert.ToChar("|") }, StringSplitOptions.RemoveEmptyEntries);
                for (int i = 0; i < surfaceFiles.Length; i++)
                {
                    string surfaceFile = surfaceFiles[i].Trim();
                    if (i > 0)
                    {
                        surfaceFile = Path.Combine(Path.GetDirectoryName(surfaceFiles[0].Trim()), surfaceFile);
                    }

                    // The last argument is 1 for "Selected holes" (index 0) and 0 for "All holes".
                    m_hDH.SurfaceIntersections(hDB, surfaceFile, (this.holeSelectionBox.SelectedIndex == 0) ? 1 : 0);
                }
            }
            finally
            {
                // Allow the .gdb to be saved out
                m_hDH.Dispose();
                m_hDH = null;

                // Emptiness is read while the database is still locked. The saved selection is
                // loaded only into a database that received data, and the temp file is deleted
                // either way.
                noIntersections = (hDB.iIsEmpty() == 1);
                if (File.Exists(lstSelect))
                {
                    if (!noIntersections)
                        hDB.LoadSelect(lstSelect);
                    File.Delete(lstSelect);
                }

                // The lock is released before DelLine0 and LoadAllChans act on the editable
                // database.
                hEDB.UnLock();

                // Save all, and also WIPE all positions if was a new DB - so we don't leave a ghost LIN_0
                if (fNewDB)
                    hEDB.DelLine0();

                hEDB.LoadAllChans();

                // A newly created database that received nothing is unloaded, removed from the
                // project and deleted; an appended database is kept.
                if (noIntersections)
                {
                    if (fNewDB)
                    {
                        CEDB.UnLoad(outDBFile);
                        CPROJ.iRemoveDocument(outDBFile);
                        GeoC.CSYS.iDeleteFile(outDBFile);
                    }
                }
            }

            if (noIntersections && GeoC.CSYS.iInteractive() == 1)
            {
                MessageBox.Show(
                    string.Format(_("{0} has no intersecting holes."), Path.GetFileName(outDBFile)),
                    _("Surface Intersections"),
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Information);
            }
            // Settings are saved only when Execute gets this far without throwing, including when
            // nothing intersected.
            GeoC.CSYS.SetString(ini.GroupName, "OUTPUT_DB_TAG", outputDBTagBox.Text);
            GeoC.CSYS.SetInt(ini.GroupName, "HOLE_SELECTION", holeSelectionBox.SelectedIndex);
        }

        /// <summary>
        /// Builds "[prefix_]tag.gdb", where prefix is the project file name up to its first
        /// underscore, and places it in the project folder when that exists. Project
        /// "abc_collar.gdb" with tag "top" gives "abc_top.gdb". With no underscore, or no project
        /// file on disk, the name is just "top.gdb".
        /// </summary>
        private string GetOutputGDBFilePath()
        {
            string gdbFileName = string.Format(_n("{0}.gdb"), outputDBTagBox.Text);
            string tagNamePrefix = string.Empty;
            if (File.Exists(m_drillholeGDBFile))
            {
                string fileNamePart = Path.GetFileNameWithoutExtension(m_drillholeGDBFile);
                if (fileNamePart.Contains("_"))
                {
                    tagNamePrefix = fileNamePart.Remove(fileNamePart.IndexOf("_"));
                }
            }
            if (!string.IsNullOrEmpty(tagNamePrefix))
            {
                gdbFileName = string.Format(_n("{0}_{1}"), tagNamePrefix, gdbFileName);
            }

            if (Directory.Exists(m_drillholeProjectDir))
            {
                gdbFileName = Path.Combine(m_drillholeProjectDir, gdbFileName);
            }
            return gdbFileName;
        }

        /// <summary>
        /// Setting DialogResult to None cancels the close that the button's OK result would cause,
        /// so invalid input or an exception keeps the dialog open. Settings reach disk only after
        /// validation passes.
        /// </summary>
        private void m_btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                if (!bValidateDialog())
                {
                    this.DialogResult = DialogResult.None;
                    return;
                }
                ini.SyncDiskToMatchCurrentControls();
            }
            catch (Exception ex)
            {
                if (ex.Message.Length > 0)
                {
                    MessageBox.Show(ex.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                GeoC.CSYS.iClearErrAP();
                this.DialogResult = DialogResult.None;
            }
        }

        /// <summary>
        /// The ini component binds the file box to the FILE string setting in the
        /// SURFACE_INTERSECTIONS group, the same group that holds OUTPUT_DB_TAG and HOLE_SELECTION.
        /// The file box allows multiple files, which produces the '|'-separated list parsed
        /// elsewhere.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SurfaceIntersections));
            Ixritra.GX.Controls.StringParameter stringParameter1 = new Ixritra.GX.Controls.StringParameter();
            this.surfaceBox = new Ixritra.GX.Controls.FileEditControl();
            this.m_panelButtons = new Ixritra.GX.Controls.PanelControl();
            this.m_btnOK = new Ixritra.GX.Controls.ButtonControl();
            this.m_btnCancel = new Ixritra.GX.Controls.ButtonControl();
            this.surfaceLabel = new Ixritra.GX.Controls.LabelControl();
            this.ini = new Ixritra.GX.Controls.INI(this.components);
            this.tagLabel = new Ixritra.GX.Controls.LabelControl();
            this.outputDBTagBox = new Ixritra.GX.Controls.EditStringControl();
            this.holeSelectionLabel = new Ixritra.GX.Controls.LabelControl();
            this.holeSelectionBox = new Ixritra.GX.Controls.ComboBoxControl();
            this.m_panelButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // surfaceBox
            // 
            resources.ApplyResources(this.surfaceBox, "surfaceBox");
            this.surfaceBox.ErrorProviderBuddy = null;
            this.surfaceBox.FileMustBeWriteable = Ixritra.GX.Controls.FileMustBeWriteableEnum.True;
            this.surfaceBox.Filters = new Ixritra.GX.Controls.Helpers.FileFilters[] {
        Ixritra.GX.Controls.Helpers.FileFilters.ixritra_surface,
        Ixritra.GX.Controls.Helpers.FileFilters.grd,
        Ixritra.GX.Controls.Helpers.FileFilters.all};
            this.surfaceBox.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.Edges;
            this.surfaceBox.MultipleFiles = true;
            this.surfaceBox.Name = "surfaceBox";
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
            // surfaceLabel
            // 
            this.surfaceLabel.BuddyControl = this.surfaceBox;
            resources.ApplyResources(this.surfaceLabel, "surfaceLabel");
            this.surfaceLabel.Name = "surfaceLabel";
            // 
            // ini
            // 
            this.ini.ContainerControl = this;
            this.ini.GroupName = "SURFACE_INTERSECTIONS";
            this.ini.GSColorParameters = new Ixritra.GX.Controls.GSColorParameter[0];
            this.ini.IntParameters = new Ixritra.GX.Controls.IntParameter[0];
            this.ini.RealParameters = new Ixritra.GX.Controls.RealParameter[0];
            stringParameter1.BuddyControl = this.surfaceBox;
            stringParameter1.DefaultValue = "";
            stringParameter1.HelpDescription = "(none)";
            stringParameter1.Name = "FILE";
            this.ini.StringParameters = new Ixritra.GX.Controls.StringParameter[] {
        stringParameter1};
            // 
            // tagLabel
            // 
            this.tagLabel.BuddyControl = this.outputDBTagBox;
            resources.ApplyResources(this.tagLabel, "tagLabel");
            this.tagLabel.Name = "tagLabel";
            // 
            // outputDBTagBox
            // 
            this.outputDBTagBox.DefaultValue = "";
            this.outputDBTagBox.ErrorProviderBuddy = null;
            resources.ApplyResources(this.outputDBTagBox, "outputDBTagBox");
            this.outputDBTagBox.Name = "outputDBTagBox";
            this.outputDBTagBox.UsePasswordChars = false;
            // 
            // holeSelectionLabel
            // 
            this.holeSelectionLabel.BuddyControl = this.holeSelectionBox;
            resources.ApplyResources(this.holeSelectionLabel, "holeSelectionLabel");
            this.holeSelectionLabel.Name = "holeSelectionLabel";
            // 
            // holeSelectionBox
            // 
            this.holeSelectionBox.DataSource = null;
            this.holeSelectionBox.DefaultValue = "";
            this.holeSelectionBox.ErrorProviderBuddy = null;
            resources.ApplyResources(this.holeSelectionBox, "holeSelectionBox");
            this.holeSelectionBox.Force = true;
            this.holeSelectionBox.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.All;
            this.holeSelectionBox.Name = "holeSelectionBox";
            this.holeSelectionBox.NameOrAlias = Ixritra.GX.Controls.ListItemEnum.Alias;
            this.holeSelectionBox.Required = true;
            // 
            // SurfaceIntersections
            // 
            this.AcceptButton = this.m_btnOK;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.m_btnCancel;
            this.Controls.Add(this.holeSelectionLabel);
            this.Controls.Add(this.holeSelectionBox);
            this.Controls.Add(this.outputDBTagBox);
            this.Controls.Add(this.tagLabel);
            this.Controls.Add(this.surfaceBox);
            this.Controls.Add(this.surfaceLabel);
            this.Controls.Add(this.m_panelButtons);
            this.HelpTopicID = "geogxnet.Ixritra_GX_DrillHole_SurfaceIntersections";
            this.Name = "SurfaceIntersections";
            this.m_panelButtons.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
