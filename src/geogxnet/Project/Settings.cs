/*
 * Shows the application's current settings in a property grid, lets the user edit, add, reset,
 * load and save them, and writes the edited values back into the settings store. SettingsGrid is
 * the dialog. SettingsWrapper builds one descriptor per "key=value" line of a settings file and
 * exposes them to the grid through ICustomTypeDescriptor. When no path is given, that file is
 * whatever CSYS.SaveParm writes to a temporary path. SettingEntryDescriptor.Instantiate picks a
 * plain, boolean or file-path descriptor for each entry. Edits live only inside the descriptors
 * until UpdateParameters pushes every value through CSYS.SetString, so each handler that swaps in
 * a fresh wrapper must commit or discard the old one first.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Collections.Generic;

using GeoEngine.Core.GXNet;
using Ixritra.GX.Controls;
using System.Text.RegularExpressions;
using System.IO;
using Ixritra.GX.Controls.Helpers;



namespace Ixritra.GX.Project
{
    /// <summary>
    /// Dialog whose grid always shows a SettingsWrapper. The Add, Delete and Browse handlers
    /// replace that wrapper with a new one rather than editing it in place.
    /// </summary>
    [Translation("core", "GX/Controls")]
    public class SettingsGrid : BaseForm
    {
        private Ixritra.GX.Controls.PanelControl m_panelButtons;
        private Ixritra.GX.Controls.ButtonControl m_btnOK;
        private Ixritra.GX.Controls.ButtonControl m_btnCancel;
        private Ixritra.GX.Controls.ButtonControl m_btnDelete;
        private Ixritra.GX.Controls.ButtonControl m_btnAdd;
        private System.Windows.Forms.PropertyGrid m_propGrid;
        private Ixritra.GX.Controls.ButtonControl m_btnSave;
        private System.Collections.ArrayList m_List = new ArrayList();
        /// <summary>
        /// Configured with empty parameter arrays under the "PARAMS" group. Run uses it only in
        /// non-interactive mode, through RefreshControls.
        /// </summary>
        private Ixritra.GX.Controls.INI ini;
        /// <summary>
        /// Serves both as the open-file browser and, while Save runs, as the save-file browser. The
        /// Browsed handler checks its mode to tell the two apart.
        /// </summary>
        private Ixritra.GX.Controls.FileEditControl m_fileEditFile;
        /// <summary>
        /// Holds the "CATEGORY.NAME" key. Selecting a grid row fills it, and Add reads it.
        /// </summary>
        private Ixritra.GX.Controls.EditStringControl editParmName;
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// The pattern is not anchored, so the first word.word run anywhere in the text matches.
        /// For example, "set dh.plot_holes now" yields group 1 "dh" and group 2 "plot_holes". \w
        /// also admits digits and underscores.
        /// </summary>
        static private System.Text.RegularExpressions.Regex parmNamePattern = new System.Text.RegularExpressions.Regex(@"(\w+)\.(\w+)");

        protected SettingsGrid() { InitializeComponent(); }

        /// <summary>
        /// Passes pGeo on to BaseForm before the designer controls are built.
        /// </summary>
        public SettingsGrid(IntPtr pGeo) : base(pGeo)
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

        /// <summary>
        /// Translation runs between the grow start and end calls, so controls can widen for longer
        /// translated text. Base initialization also runs inside that span.
        /// </summary>
        protected override void InitializeForm()
        {
            this.StartGrowFormDuringTranslation();
            this.TranslateControls();
            base.InitializeForm();
            this.EndGrowFormDuringTranslation();
        }

        /// <summary>
        /// Besides layout, this wires the Browsed, Load, Click and SelectedGridItemChanged
        /// handlers. OK and Cancel close the dialog only through their DialogResult values.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SettingsGrid));
            Ixritra.GX.Controls.LabelControl labelFile = new Ixritra.GX.Controls.LabelControl();
            this.m_fileEditFile = new Ixritra.GX.Controls.FileEditControl();
            Ixritra.GX.Controls.LabelControl labelParmName = new Ixritra.GX.Controls.LabelControl();
            this.editParmName = new Ixritra.GX.Controls.EditStringControl();
            this.m_panelButtons = new Ixritra.GX.Controls.PanelControl();
            this.m_btnOK = new Ixritra.GX.Controls.ButtonControl();
            this.m_btnCancel = new Ixritra.GX.Controls.ButtonControl();
            this.m_btnDelete = new Ixritra.GX.Controls.ButtonControl();
            this.m_btnAdd = new Ixritra.GX.Controls.ButtonControl();
            this.m_propGrid = new System.Windows.Forms.PropertyGrid();
            this.m_btnSave = new Ixritra.GX.Controls.ButtonControl();
            this.ini = new Ixritra.GX.Controls.INI(this.components);
            this.m_panelButtons.SuspendLayout();
            this.SuspendLayout();
            //
            // labelFile
            //
            labelFile.BuddyControl = this.m_fileEditFile;
            resources.ApplyResources(labelFile, "labelFile");
            labelFile.Name = "labelFile";
            //
            // m_fileEditFile
            //
            resources.ApplyResources(this.m_fileEditFile, "m_fileEditFile");
            this.m_fileEditFile.BrowseListItems = null;
            this.m_fileEditFile.ErrorProviderBuddy = null;
            this.m_fileEditFile.FileMustExist = Ixritra.GX.Controls.FileMustExistEnum.File;
            this.m_fileEditFile.Filters = new Ixritra.GX.Controls.Helpers.FileFilters[] {
        Ixritra.GX.Controls.Helpers.FileFilters.All};
            this.m_fileEditFile.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.DoNotGrow;
            this.m_fileEditFile.INIComponent = null;
            this.m_fileEditFile.MultipleFiles = true;
            this.m_fileEditFile.Name = "m_fileEditFile";
            this.m_fileEditFile.Required = false;
            this.m_fileEditFile.RequiredFileExtension = "";
            this.m_fileEditFile.Browsed += new System.EventHandler(this.m_fileEditFile_Browsed);
            this.m_fileEditFile.Load += new System.EventHandler(this.m_fileEditFile_Load);
            //
            // labelParmName
            //
            labelParmName.BuddyControl = this.editParmName;
            resources.ApplyResources(labelParmName, "labelParmName");
            labelParmName.Name = "labelParmName";
            //
            // editParmName
            //
            this.editParmName.DefaultValue = "";
            this.editParmName.ErrorProviderBuddy = null;
            resources.ApplyResources(this.editParmName, "editParmName");
            this.editParmName.INIComponent = null;
            this.editParmName.Name = "editParmName";
            this.editParmName.Required = false;
            this.editParmName.UsePasswordChars = false;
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
            // m_btnDelete
            //
            resources.ApplyResources(this.m_btnDelete, "m_btnDelete");
            this.m_btnDelete.BackColor = System.Drawing.SystemColors.Control;
            this.m_btnDelete.Name = "m_btnDelete";
            this.m_btnDelete.RealMaximumSize = new System.Drawing.Size(10000, 23);
            this.m_btnDelete.RealMinimumSize = new System.Drawing.Size(20, 23);
            this.m_btnDelete.UseVisualStyleBackColor = true;
            this.m_btnDelete.Click += new System.EventHandler(this.m_btnDelete_Click);
            //
            // m_btnAdd
            //
            resources.ApplyResources(this.m_btnAdd, "m_btnAdd");
            this.m_btnAdd.BackColor = System.Drawing.SystemColors.Control;
            this.m_btnAdd.Name = "m_btnAdd";
            this.m_btnAdd.RealMaximumSize = new System.Drawing.Size(10000, 23);
            this.m_btnAdd.RealMinimumSize = new System.Drawing.Size(20, 23);
            this.m_btnAdd.UseVisualStyleBackColor = true;
            this.m_btnAdd.Click += new System.EventHandler(this.m_btnAdd_Click);
            //
            // m_propGrid
            //
            resources.ApplyResources(this.m_propGrid, "m_propGrid");
            this.m_propGrid.CommandsVisibleIfAvailable = false;
            this.m_propGrid.Name = "m_propGrid";
            this.m_propGrid.SelectedGridItemChanged += new System.Windows.Forms.SelectedGridItemChangedEventHandler(this.m_propGrid_SelectedGridItemChanged);
            //
            // m_btnSave
            //
            resources.ApplyResources(this.m_btnSave, "m_btnSave");
            this.m_btnSave.BackColor = System.Drawing.SystemColors.Control;
            this.m_btnSave.Name = "m_btnSave";
            this.m_btnSave.RealMaximumSize = new System.Drawing.Size(10000, 23);
            this.m_btnSave.RealMinimumSize = new System.Drawing.Size(20, 23);
            this.m_btnSave.UseVisualStyleBackColor = true;
            this.m_btnSave.Click += new System.EventHandler(this.m_btnSave_Click);
            //
            // ini
            //
            this.ini.ContainerControl = this;
            this.ini.GroupName = "PARAMS";
            this.ini.GSColorParameters = new Ixritra.GX.Controls.GSColorParameter[0];
            this.ini.IntParameters = new Ixritra.GX.Controls.IntParameter[0];
            this.ini.RealParameters = new Ixritra.GX.Controls.RealParameter[0];
            this.ini.StringParameters = new Ixritra.GX.Controls.StringParameter[0];
            //
            // SettingsGrid
            //
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.editParmName);
            this.Controls.Add(labelParmName);
            this.Controls.Add(labelFile);
            this.Controls.Add(this.m_fileEditFile);
            this.Controls.Add(this.m_propGrid);
            this.Controls.Add(this.m_btnSave);
            this.Controls.Add(this.m_btnDelete);
            this.Controls.Add(this.m_btnAdd);
            this.Controls.Add(this.m_panelButtons);
            this.Name = "SettingsGrid";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
            this.m_panelButtons.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        /// <summary>
        /// In non-interactive mode the controls are refreshed and no dialog appears. In interactive
        /// mode the grid opens over a snapshot of the current settings, and only an OK result
        /// writes the edits of that wrapper back.
        /// </summary>
        [CGXAttribute("")]
        public void Run()
        {

            DialogResult dlgResult = DialogResult.OK;

            try
            {
                InitializeForm();
                // Zero means non-interactive.
                if (CSYS.iInteractive() == 0)
                {
                    ini.RefreshControls();
                }
                else
                {
                    // A wrapper around settings
                    SettingsWrapper parm = new SettingsWrapper();
                    this.m_propGrid.SelectedObject = parm;

                    dlgResult = this.ShowDialog();
                    if (dlgResult == DialogResult.OK) parm.UpdateParameters();
                }
            }
            catch (ApplicationException ex)
            {
                // An ApplicationException with an empty message counts as a cancel. A non-empty
                // message aborts with that text.
                if (ex.Message.Length > 0)
                    CSYS.Abort(ex.Message);
                else
                    // canceled, so don't really do anything
                    dlgResult = DialogResult.Cancel;
            }

            catch (Exception ex)
            {
                // Any other exception aborts with a failure message built from its text.
                CSYS.Abort(CreateGXFailureMessage(ex.Message));
            }
        }

        /// <summary>
        /// Adds the key typed as "category.name" and rebuilds the grid, so the new entry appears
        /// and is selected.
        /// </summary>
        private void m_btnAdd_Click(object sender, EventArgs e)
        {
            System.Text.RegularExpressions.Match m = parmNamePattern.Match(editParmName.Text.Trim());
            // Text without a word.word run is ignored silently and left in the box.
            if (!m.Success) return;

            try
            {
                // Add a new setting field
                string category = m.Groups[1].Value.ToUpper();
                string name = m.Groups[2].Value.ToUpper();
                // This matches the descriptor Name format "GROUP.NAME". For example,
                // "dh.plot_holes" becomes "DH.PLOT_HOLES", which the search loop below looks for.
                string updateParm = string.Format("{0}.{1}", category, name);

                // The new entry starts as an empty string. The grid's pending edits are committed
                // after this call. If the key already sat in the old wrapper, that commit
                // overwrites the empty string with the wrapper's value.
                CSYS.SetString(category, name, string.Empty);

                // Update current property view
                if (this.m_propGrid.SelectedObject is SettingsWrapper) 
                    ((SettingsWrapper)(this.m_propGrid.SelectedObject)).UpdateParameters();

                // Reset Wrapper object
                this.m_propGrid.SelectedObject = new SettingsWrapper();
                this.editParmName.Text = String.Empty;

                // Find and select the new field, ending the iteration as soon as it is found
                foreach (GridItem gi in m_propGrid.EnumerateAllItems())
                    if ((gi.PropertyDescriptor != null) && (gi.PropertyDescriptor.Name == updateParm)) { this.m_propGrid.SelectedGridItem = gi; break; }
            }
            catch (Exception ex)
            {
                // Errors are reported and the dialog stays open.
                System.Windows.Forms.MessageBox.Show("Error: " + ex.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Resets the settings store, then rebuilds the grid from it. Edits pending in the old
        /// wrapper are dropped, because UpdateParameters is not called.
        /// </summary>
        private void m_btnDelete_Click(object sender, EventArgs e)
        {
            try
            {
                CSYS.ResetSettings();

                // Reset Wrapper object
                this.m_propGrid.SelectedObject = new SettingsWrapper();
                this.editParmName.Text = String.Empty;
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show("Error: " + ex.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Commits grid edits to the settings store first, so that SaveParm writes them. The store
        /// keeps those edits even if the user cancels the save browse.
        /// </summary>
        private void m_btnSave_Click(object sender, EventArgs e)
        {
            // Nothing happens unless the grid holds a wrapper.
            if (!(this.m_propGrid.SelectedObject is SettingsWrapper)) return;
            SettingsWrapper sw = ((SettingsWrapper)(this.m_propGrid.SelectedObject));

            // These switch the browser into save mode only for the Browse call below.
            this.m_fileEditFile.FileOpenSave = FileOpenSaveEnum.Save;
            this.m_fileEditFile.FileMustBeWriteable = FileMustBeWriteableEnum.Yes;
            try
            {
                sw.UpdateParameters();

                if (m_fileEditFile.Browse())
                    CSYS.SaveParm(this.m_fileEditFile.strFullFilePath(), 0, string.Empty);
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show("Error: " + ex.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }

            // Restoring open mode runs after the catch, so it happens even when an error occurred.
            // The Browsed handler depends on it to load files again.
            this.m_fileEditFile.FileOpenSave = FileOpenSaveEnum.Open;
            this.m_fileEditFile.FileMustBeWriteable = FileMustBeWriteableEnum.No;

        }

        /// <summary>
        /// Loads the chosen file into a new wrapper. Unsaved grid edits are discarded, because the
        /// old wrapper is replaced without UpdateParameters.
        /// </summary>
        private void m_fileEditFile_Browsed(object sender, EventArgs e)
        {

            // Browse inside Save also raises this event, and it must not reload the grid from the
            // file just chosen for writing.
            if (this.m_fileEditFile.FileOpenSave == FileOpenSaveEnum.Save) return;

            try
            {
                // Open a new wrapper object
                this.m_propGrid.SelectedObject = new SettingsWrapper(this.m_fileEditFile.strFullFilePath());
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show("Error: " + ex.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Copies the selected entry's "GROUP.NAME" into the key box. Category header rows carry no
        /// SettingEntryDescriptor, so the cast gives null and the text is kept.
        /// </summary>
        private void m_propGrid_SelectedGridItemChanged(object sender, SelectedGridItemChangedEventArgs e)
        {
            if (e.NewSelection != null)
            {
                SettingEntryDescriptor se = e.NewSelection.PropertyDescriptor as SettingEntryDescriptor;
                if (se != null)
                    this.editParmName.Text = se.Name;
            }
        }

        private void m_fileEditFile_Load(object sender, EventArgs e)
        {
            string filePath = string.Empty;
            // The directory obtained for index 0 becomes the browser's starting path.
            CSYS.IGetDirectory(0, ref filePath);
            this.m_fileEditFile.SetDefaultFilePath(filePath);
        }


    }

    /// <summary>
    /// Exposes parsed settings to the grid as properties. GetProperties supplies the descriptors,
    /// and GetPropertyOwner returns this, because each descriptor stores its own value.
    /// </summary>
    public class SettingsWrapper : System.ComponentModel.ICustomTypeDescriptor
    {
        /// <summary>
        /// Entries are kept in file order, and duplicate keys are all kept.
        /// </summary>
        List<SettingEntryDescriptor> descriptors = new List<SettingEntryDescriptor>();

        // Load from settings file or create default file and open defaults setting file
        public SettingsWrapper(string filePath = null)
        {
            // Without a path, the current settings are written to a temporary .txt file, parsed,
            // and then deleted.
            bool deleteTempFile = false;
            string tempFile = null;
            if (string.IsNullOrWhiteSpace(filePath))
            {
                tempFile = Path.GetTempFileName();
                // GetTempFileName creates a real file, and the .txt path is a sibling of it, so
                // both files are deleted after parsing.
                filePath = Path.ChangeExtension(tempFile, ".txt");
                CSYS.SaveParm(filePath, 0, string.Empty);          
                deleteTempFile = true;
            }

            StreamReader sr = new StreamReader(filePath);
            // Parse file and create descriptors
            string line;
            while ((line = sr.ReadLine()) != null)
            {
                // Only the first '=' splits, so values may contain '='. For example, '
                // DH.PLOT_HOLES = "1" ' trims to "DH.PLOT_HOLES" and "\"1\"". Lines without '=' or
                // with an empty key are skipped.
                string[] split = line.Split(new char[] { '=' }, 2);
                for (int i = 0; i < split.Length; i++) split[i] = split[i].Trim();
                if ((split.Length >= 2) && (split[0].Length > 0))
                {
                    // The key splits only at the first dot. "A.B.C" gives group "A" and name
                    // "B.C". "NAME" and ".NAME" both fall into group "DEFAULT" as plain string
                    // entries, without going through Instantiate.
                    string[] pair = split[0].Split(new char[] { '.' }, 2);
                    // Quote trimming applies only when the value starts with a quote, and it
                    // removes every leading and trailing quote. So "\"1\"" becomes "1" and "\"\""
                    // becomes empty.
                    if (split[1].StartsWith("\"")) split[1] = split[1].Trim(new char[] { '"' });
                    if (pair.Length == 1) descriptors.Add(new SettingEntryDescriptor("DEFAULT", pair[0], split[1]));
                    else if (pair[0].Length == 0) descriptors.Add(new SettingEntryDescriptor("DEFAULT", pair[1], split[1]));
                    else descriptors.Add(SettingEntryDescriptor.Instantiate(pair[0], pair[1], split[1]));
                }
            }

            sr.Close();
            if (deleteTempFile)
            {
                File.Delete(filePath);
                File.Delete(tempFile);
            }
        }

        public AttributeCollection GetAttributes()
        {
            return null;
        }

        public string GetClassName()
        {
            return null;
        }

        public string GetComponentName()
        {
            // Unlike the other type-level queries here, this one returns a fixed name instead of
            // null or empty.
            return "Settings";
        }

        public TypeConverter GetConverter()
        {
            return null;
        }

        public EventDescriptor GetDefaultEvent()
        {
            return null;
        }

        public PropertyDescriptor GetDefaultProperty()
        {
            return null;
        }

        public object GetEditor(Type editorBaseType)
        {
            return null;
        }

        public EventDescriptorCollection GetEvents(Attribute[] attributes)
        {
            return System.ComponentModel.EventDescriptorCollection.Empty;
        }

        public EventDescriptorCollection GetEvents()
        {
            return System.ComponentModel.EventDescriptorCollection.Empty;
        }

        public PropertyDescriptorCollection GetProperties(Attribute[] attributes)
        {
            return GetProperties();
        }

        public PropertyDescriptorCollection GetProperties()
        {
            // A new collection is built on every call from the current list, in file order.
            return new System.ComponentModel.PropertyDescriptorCollection(this.descriptors.ToArray());
        }

        public object GetPropertyOwner(PropertyDescriptor pd)
        {
            return this;
        }

        /// <summary>
        /// Writes every entry back, whether or not it changed. Category and DisplayName give the
        /// group and the name separately.
        /// </summary>
        internal void UpdateParameters()
        {
            foreach (SettingEntryDescriptor sed in this.descriptors) CSYS.SetString(sed.Category, sed.DisplayName, sed.Value);

        }

    }

    /// <summary>
    /// One setting row. Name is "GROUP.NAME", Category groups the rows, and DisplayName shows only
    /// the name.
    /// </summary>
    public class SettingEntryDescriptor : PropertyDescriptor
    {
        /// <summary>
        /// val is the edited text and origVal is the loaded text, used by ResetValue.
        /// </summary>
        protected string val, origVal, baseName, cateName;

        public SettingEntryDescriptor(string group, string name, string val)
            : base(string.Concat(group, ".", name), null)
        {
            this.val = val;
            this.origVal = val;  // To make it resettable
            this.baseName = name;
            this.cateName = group; 
        }

        /// <summary>
        /// UpdateParameters reads this, so its text is what reaches the settings store.
        /// </summary>
        public string Value { get { return this.val; } set { this.val = value; } }

        // All the Abstracts are reimplemented here

        public override string Category { get { return cateName; } }

        public override string DisplayName { get { return baseName; } }

        // Since our property is read/write we return True to indicate
        // that we can support a Reset to the default value
        public override bool CanResetValue(object component)
        {
            // Always true, so Reset stays available even on an unchanged row.
            return true;
        }

        public override Type ComponentType { get { return typeof(SettingsWrapper); } }

        // Return the value of the Property (as a string in this case)
        public override object GetValue(object component)
        {
            // The component argument is ignored, because the value lives in the descriptor.
            return this.val;
        }

        public override bool IsReadOnly { get { return false; } }

        public override Type PropertyType { get { return typeof(string); } }

        // Reset to the original value
        public override void ResetValue(object component)
        {
            this.val = this.origVal;
        }

        public override void SetValue(object component, object value)
        {
            // Any edited value is stored as its ToString text.
            this.val = value.ToString();
        }

        // None of our custom entries support serialization
        public override bool ShouldSerializeValue(object component)
        {
            return false;
        }

        /// <summary>
        /// Chooses the descriptor type by exact, case-sensitive group and name. For example,
        /// DH/PLOT_HOLES gives a boolean descriptor, DH/MAP_FILE_NAME a file descriptor, and
        /// anything unlisted a plain one.
        /// </summary>
        public static SettingEntryDescriptor Instantiate(string group, string name, string val)
        {
            bool isBoolean = false;
            bool isFile = false;

            if (group.Equals("DH"))
                isBoolean = ((name.Equals("DEPTH_GRID")) || (name.Equals("LEGEND_LINE_PLOTS")) || (name.Equals("LEGEND_LOCATION")) || 
                    (name.Equals("HOLEID_OVERPLOT_PROTECTION")) ||   (name.Equals("LEGEND_ROCK_CODES")) || (name.Equals("LEGEND_TEXT_BANDS")) || 
                    (name.Equals("LEGEND_VERT_SCALE")) || (name.Equals("LEGEND_PLOT_LOGO")) || (name.Equals("LEGEND_POST_TEXT")) || 
                    (name.Equals("MAP_TAG_IS_PREFIX")) || (name.Equals("PLOT_HOLES")) || (name.Equals("PLOT_LEGEND")));
            else if (group.Equals("CHDETFLT"))
                isBoolean = name.Equals("CONVNEG");
            else if (group.Equals("CHGETATT"))
                isBoolean = name.Equals("CONVNEG");
            else if (group.Equals("CHIOGAS"))
                isBoolean = name.Equals("CONVNEG");
            else if (group.Equals("EXPGEN"))
                isBoolean = ((name.Equals("DUMMIES")) || (name.Equals("HEADER")) || (name.Equals("LINENAMES")));

            // The boolean check comes first, so a key listed both here and below would become
            // boolean.
            if (isBoolean) return new SettingEntryBoolDescriptor(group, name, val);

            if (group.Equals("ASEGESF"))
                isFile = ((name.Equals("FILE")) || (name.Equals("DATABASE")));
            else if (group.Equals("CHCREATE"))
                isFile = name.Equals("NAME");
            else if (group.Equals("CHIMERA"))
                isFile = name.Equals("ASSAY");
            else if (group.Equals("CHIMPLAB"))
                isFile = name.Equals("FILE");
            else if (group.Equals("CHIOGAS"))
                isFile = ((name.Equals("FILE")) || (name.Equals("TEMPLATE")));
            else if (group.Equals("DH"))
                isFile = ((name.Equals("MAP_FILE_NAME")) || (name.Equals("PLAN_COLORFILE")) || (name.Equals("VOXEL_ZONE_FILE")) || (name.Equals("3D_TOPO_OVERLAY_ZONE")) || (name.Equals("3D_VOXEL_ZONE_FILE")));
            else if (group.Equals("EXPGEN"))
                isFile = name.Equals("FILE");
            else if (group.Equals("EXPORTESF"))
                isFile = name.Equals("ESFFILE");
            else if (group.Equals("IMPASC"))
                isFile = name.Equals("TEMPLATE");
            else if (group.Equals("OE32"))
                isFile = name.Equals("MAP_EXP_NAME");

            if (isFile) return new SettingEntryFileDescriptor(group, name, val);

            return new SettingEntryDescriptor(group, name, val);

        }


    }

    /// <summary>
    /// Keeps a bool alongside the inherited text. The grid edits the bool, and the text is kept as
    /// "1" or "0" for UpdateParameters.
    /// </summary>
    public class SettingEntryBoolDescriptor : SettingEntryDescriptor
    {
        bool boolVal = false;

        public SettingEntryBoolDescriptor(string group, string name, string val) : base(group, name, val)
        {
            int i = 0;
            // The value is true only for non-empty text other than a literal pair of quotes that
            // parses as a non-zero integer. "2" and "-1" give true; "0", "yes" and "" give false.
            this.boolVal = ((!String.IsNullOrWhiteSpace(val)) && (!val.Equals("\"\"")) && (int.TryParse(val, out i)) && (i != 0));
        }

        public override Type PropertyType { get { return typeof(bool); } }

        // Return the value of the Property (as a boolean in this case)
        public override object GetValue(object component)
        {
            return this.boolVal;
        }

        /// <summary>
        /// Gives the grid its True/False choices.
        /// </summary>
        public override TypeConverter Converter { get {  return new System.ComponentModel.BooleanConverter(); } }

        public override void SetValue(object component, object value)
        {
            this.boolVal = (bool)value;
            // Checking True stores "1" in Value and unchecking stores "0", whatever the original
            // text was.
            base.SetValue(component, (this.boolVal) ? "1" : "0");
        }

        // Reset to the original value
        public override void ResetValue(object component)
        {
            // Restores the original text first, then recomputes the bool from it with the
            // constructor's rule.
            base.ResetValue(component);

            int i = 0;
            this.boolVal = ((!String.IsNullOrWhiteSpace(origVal)) && (!origVal.Equals("\"\"")) && (int.TryParse(origVal, out i)) && (i != 0));
        }

    }

   /// <summary>
   /// Stores text like the base class, but offers a file-path editor.
   /// </summary>
   public class SettingEntryFileDescriptor : SettingEntryDescriptor
    {
         public SettingEntryFileDescriptor(string group, string name, string val) : base(group, name, val) {}

         // Associate value with filename editor box
         public override object GetEditor(Type editorBaseType)
         {
             // The same editor is returned for whatever editor base type is requested.
             return new FilePathPropertyEditor();
         }
    }



    // A type converter so that the settings are expandable
    public class SettingsTypeConverter : System.ComponentModel.ExpandableObjectConverter
    {
        public SettingsTypeConverter() : base() { }

        //Overloaded to return whether this converter can convert the object from the specified type
        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
        {
            return false;
        }

        //Overloaded to convert from the specified value
        public override Object ConvertFrom(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, Object value)
        {
            return null;
        }

        //Overloaded to return whether this converter can convert the object to the specified type
        public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
        {
            // Only conversion to string is offered, and ConvertTo returns "Settings" for any
            // value.
            return (destinationType == typeof(System.String));
        }

        //Overloaded to convert the object to a string representation
        public override Object ConvertTo(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, Object value, Type destinationType)
        {
            return "Settings";
        }

        public override bool GetPropertiesSupported(ITypeDescriptorContext context)
        {
            return true;
        }

        public override PropertyDescriptorCollection GetProperties(ITypeDescriptorContext context, Object value, Attribute[] attributes)
        {
            // The value is cast to SettingsWrapper, so any other non-null type throws
            // InvalidCastException.
            if (value != null) return ((SettingsWrapper)value).GetProperties(attributes);
            else return null;
        }

    }

}
