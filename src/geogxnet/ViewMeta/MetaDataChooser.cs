/*
 * Lets the user choose a file of one metadata type, or a string file geodatabase, and then opens a
 * metadata view for it. Each Run entry point sets FileType. Its setter swaps between the file
 * editor and the geodatabase editor, and renames the first ini string parameter so the chosen path
 * is stored under a key for that type. Run then prepares the form and shows it when interactive.
 * On OK it calls Execute, which reads the stored path back and passes it to LaunchTool. Browsing a
 * file infers FileType again from its extension.
 */
using System;
using System.IO;
using GeoEngine.Core.GXNet;
using Ixritra.GX.Controls.Helpers;

namespace Ixritra.GX.ViewMeta {
    /// <summary>
    /// Dialog for choosing a file whose metadata is to be viewed.
    /// </summary>
    [Translation("core", "GX/Metadata")]
    public class MetaDataChooser : Ixritra.GX.Controls.BaseForm {
        private Ixritra.GX.Controls.FileEditControl fileEdit;
        private System.ComponentModel.IContainer components = null;
        private Ixritra.GX.Controls.LabelControl labelControl1;
        private Ixritra.GX.Controls.ButtonControl btnOk;
        private Ixritra.GX.Controls.PanelControl panelControl1;
        private Ixritra.GX.Controls.INI ini;
        private Ixritra.GX.Controls.GeoDatabaseEditControl fgdbEdit;
        private Ixritra.GX.Controls.LabelControl labelControl2;
        private Ixritra.GX.Controls.ButtonControl btnCancel;
        /// <summary>
        /// Starts at Unknown, so assigning FileType = Unknown on a fresh form hits the setter's
        /// early return and changes no controls.
        /// </summary>
        private MetadataTypes m_fileType = MetadataTypes.Unknown;

        public MetaDataChooser()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The pointer is passed unchanged to the BaseForm constructor; both constructors build the
        /// same controls.
        /// </summary>
        public MetaDataChooser(IntPtr pGeo) : base(pGeo) {
            InitializeComponent();
        }

        /// <summary>
        /// Gets or Sets the type of file input to choose.
        /// </summary>
        public MetadataTypes FileType { 
            get {
                return m_fileType; 
            }
            set { 
                // Setting the same type again returns before any control is touched, so the browse
                // filter and the default path are not refreshed a second time.
                if (m_fileType == value)
                    return;
            
                m_fileType = value; 

                // Only the string file geodatabase type uses fgdbEdit. Every other type uses
                // fileEdit, and exactly one of the two editors is visible and required at a time.
                bool stringfgdb = (m_fileType == MetadataTypes.StringFileGeodatabase);

                this.labelControl1.Visible = !stringfgdb;                
                this.labelControl2.Visible = stringfgdb;

                this.fileEdit.Visible = !stringfgdb;
                this.fileEdit.Required = !stringfgdb;
                this.fgdbEdit.Visible = stringfgdb;
                this.fgdbEdit.Required = stringfgdb;

                if (!stringfgdb) {
                    // Renames the ini parameter bound to fileEdit to this type's key, for example
                    // "GRID". That makes SyncDiskToMatchCurrentControls store the path under the
                    // same key that Execute and InitializeForm later read.
                    this.ini.StringParameters[0].Name = FileTypeDescripts[(int)(this.FileType)].Name;
                    fileEdit.BrowseQuery = string.Format("Select the Input {0}", FileTypeDescripts[(int)(m_fileType)].Description);   
                    string filepath = string.Empty;
                    // Looks up any path already stored for this type in the METADATA group, the
                    // group the ini component uses.
                    CSYS.GtString("METADATA", FileTypeDescripts[(int)(this.FileType)].Name, ref filepath);

                    // A path that is already in the editor is kept. This matters when
                    // UpdateFileType changes the type after a browse, because the browsed file
                    // must not be replaced by a stored or default path.
                    if (string.IsNullOrEmpty(fileEdit.CurrentValue())) {
                        if (string.IsNullOrEmpty(filepath)) {
                            // With nothing stored, the type's wildcard pattern is used instead,
                            // for example "*.grd" for Grid, taken from FileNameExtensions at the
                            // same index.
                            filepath = FileNameExtensions[(int)(m_fileType)];
                            fileEdit.SetDefaultFilePath(filepath);
                        }

                        fileEdit.SetFilePath(filepath);
                    }
                    // Restricts browsing to the first filter of the type. For Voxel that is the
                    // plain voxel filter, not the vector voxel one.
                    fileEdit.FillBrowseLST(FileTypeDescripts[(int)(m_fileType)].Filters[0], null);

                }
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if(disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

		/// <summary>
		/// Builds the controls. stringParameter1 starts with the key "UNKNOWN" and is renamed by
		/// the FileType setter, while stringParameter2 keeps "GEOSTRINGFGDB", the key
		/// InitializeForm reads for the geodatabase case.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MetaDataChooser));
            Ixritra.GX.Controls.StringParameter stringParameter1 = new Ixritra.GX.Controls.StringParameter();
            Ixritra.GX.Controls.StringParameter stringParameter2 = new Ixritra.GX.Controls.StringParameter();
            this.fileEdit = new Ixritra.GX.Controls.FileEditControl();
            this.fgdbEdit = new Ixritra.GX.Controls.GeoDatabaseEditControl();
            this.labelControl1 = new Ixritra.GX.Controls.LabelControl();
            this.btnOk = new Ixritra.GX.Controls.ButtonControl();
            this.panelControl1 = new Ixritra.GX.Controls.PanelControl();
            this.btnCancel = new Ixritra.GX.Controls.ButtonControl();
            this.ini = new Ixritra.GX.Controls.INI(this.components);
            this.labelControl2 = new Ixritra.GX.Controls.LabelControl();
            this.panelControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // fileEdit
            // 
            resources.ApplyResources(this.fileEdit, "fileEdit");
            this.fileEdit.ErrorProviderBuddy = null;
            this.fileEdit.Filters = new Ixritra.GX.Controls.Helpers.FileFilters[] {
        Ixritra.GX.Controls.Helpers.FileFilters.DATABASE,
        Ixritra.GX.Controls.Helpers.FileFilters.MAP,
        Ixritra.GX.Controls.Helpers.FileFilters.GRD,
        Ixritra.GX.Controls.Helpers.FileFilters.GEOSTRING,
        Ixritra.GX.Controls.Helpers.FileFilters.GEOSURFACE,
        Ixritra.GX.Controls.Helpers.FileFilters.IXRITRA_GMS2D,
        Ixritra.GX.Controls.Helpers.FileFilters.IXRITRA_GMSYS3D,
        Ixritra.GX.Controls.Helpers.FileFilters.MXD,
        Ixritra.GX.Controls.Helpers.FileFilters.SGY,
        Ixritra.GX.Controls.Helpers.FileFilters.IXRITRA_VOXEL,
        Ixritra.GX.Controls.Helpers.FileFilters.IXRITRA_VECTORVOXEL,
        Ixritra.GX.Controls.Helpers.FileFilters.VOXI};
            this.fileEdit.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.Left;
            this.fileEdit.Name = "fileEdit";
            this.fileEdit.Browsed += new System.EventHandler(this.fileEdit_Browsed);
            // 
            // fgdbEdit
            // 
            resources.ApplyResources(this.fgdbEdit, "fgdbEdit");
            this.fgdbEdit.ErrorProviderBuddy = null;
            this.fgdbEdit.GeodatabaseLocation = "";
            this.fgdbEdit.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.Left;
            this.fgdbEdit.Name = "fgdbEdit";
            this.fgdbEdit.Required = false;
            // 
            // labelControl1
            // 
            this.labelControl1.BuddyControl = this.fileEdit;
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.Name = "labelControl1";
            // 
            // btnOk
            // 
            resources.ApplyResources(this.btnOk, "btnOk");
            this.btnOk.BackColor = System.Drawing.SystemColors.Control;
            this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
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
            stringParameter1.BuddyControl = this.fileEdit;
            stringParameter1.DefaultValue = "";
            stringParameter1.HelpDescription = "(none)";
            stringParameter1.Name = "UNKNOWN";
            stringParameter2.BuddyControl = this.fgdbEdit;
            stringParameter2.DefaultValue = "";
            stringParameter2.HelpDescription = "(none)";
            stringParameter2.Name = "GEOSTRINGFGDB";
            this.ini.StringParameters = new Ixritra.GX.Controls.StringParameter[] {
        stringParameter1,
        stringParameter2};
            // 
            // labelControl2
            // 
            this.labelControl2.BuddyControl = this.fgdbEdit;
            resources.ApplyResources(this.labelControl2, "labelControl2");
            this.labelControl2.Name = "labelControl2";
            // 
            // $this
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.fgdbEdit);
            this.Controls.Add(this.labelControl2);
            this.Controls.Add(this.panelControl1);
            this.Controls.Add(this.labelControl1);
            this.Controls.Add(this.fileEdit);
            this.HelpTopicID = "geogxnet.IXRITRA_GX_METADATA";
            this.Name = "MetaDataChooser";
            this.panelControl1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        /// <summary>
        /// Translates the controls while the form is allowed to grow, then loads the stored
        /// location for the current type into whichever editor is in use.
        /// </summary>
        protected override void InitializeForm() {
            this.StartGrowFormDuringTranslation();
            this.TranslateControls();
            base.InitializeForm();
            this.EndGrowFormDuringTranslation();

            // FileType has already been set by the Run entry point, so the key used here matches
            // the key the setter gave the ini parameter.
            string filename = string.Empty;
            if (FileType == MetadataTypes.StringFileGeodatabase) {
                CSYS.GtString("METADATA", "GEOSTRINGFGDB", ref filename);
                fgdbEdit.GeodatabaseLocation = filename;
            }
            else {
                CSYS.GtString("METADATA", FileTypeDescripts[(int)(this.FileType)].Name, ref filename);
                fileEdit.SetFilePath(filename);
            }
        }

        /// <summary>
        /// Indexed by the integer value of MetadataTypes, so entry order must follow the enum. The
        /// Name strings serve as the METADATA setting keys.
        /// </summary>
        private static FileTyleDescriptor[] FileTypeDescripts = new FileTyleDescriptor[] {
            new FileTyleDescriptor(Ixritra.GX.Controls.Helpers.TranslateForm._n("UNKNOWN"), Ixritra.GX.Controls.Helpers.TranslateForm._n(""), new Ixritra.GX.Controls.Helpers.FileFilters[]{}),
            new FileTyleDescriptor(Ixritra.GX.Controls.Helpers.TranslateForm._n("GRID"), "Grid", new Ixritra.GX.Controls.Helpers.FileFilters[]{Ixritra.GX.Controls.Helpers.FileFilters.GRD}),
            new FileTyleDescriptor(Ixritra.GX.Controls.Helpers.TranslateForm._n("VOXEL"), "Voxel", new Ixritra.GX.Controls.Helpers.FileFilters[]{Ixritra.GX.Controls.Helpers.FileFilters.IXRITRA_VOXEL, Ixritra.GX.Controls.Helpers.FileFilters.IXRITRA_VECTORVOXEL}),
            new FileTyleDescriptor(Ixritra.GX.Controls.Helpers.TranslateForm._n("DATABASE"), "Database", new Ixritra.GX.Controls.Helpers.FileFilters[]{Ixritra.GX.Controls.Helpers.FileFilters.DATABASE}),
            new FileTyleDescriptor(Ixritra.GX.Controls.Helpers.TranslateForm._n("MAP"), "Map", new Ixritra.GX.Controls.Helpers.FileFilters[]{Ixritra.GX.Controls.Helpers.FileFilters.MAP}),
            new FileTyleDescriptor(Ixritra.GX.Controls.Helpers.TranslateForm._n("MXD"), "ArcGIS MXD", new Ixritra.GX.Controls.Helpers.FileFilters[]{Ixritra.GX.Controls.Helpers.FileFilters.MXD}),
            new FileTyleDescriptor(Ixritra.GX.Controls.Helpers.TranslateForm._n("GMS3D"), "GMSYS 3D Model", new Ixritra.GX.Controls.Helpers.FileFilters[]{Ixritra.GX.Controls.Helpers.FileFilters.IXRITRA_GMSYS3D}),
            new FileTyleDescriptor(Ixritra.GX.Controls.Helpers.TranslateForm._n("SEGY"), "Segy", new Ixritra.GX.Controls.Helpers.FileFilters[]{Ixritra.GX.Controls.Helpers.FileFilters.SGY}),
            new FileTyleDescriptor(Ixritra.GX.Controls.Helpers.TranslateForm._n("VOXI"), "Voxi Document", new Ixritra.GX.Controls.Helpers.FileFilters[]{Ixritra.GX.Controls.Helpers.FileFilters.VOXI}),
            new FileTyleDescriptor(Ixritra.GX.Controls.Helpers.TranslateForm._n("GEOSTRING"), "Geostring", new Ixritra.GX.Controls.Helpers.FileFilters[]{Ixritra.GX.Controls.Helpers.FileFilters.GEOSTRING}),
            new FileTyleDescriptor(Ixritra.GX.Controls.Helpers.TranslateForm._n("GEOSURFACE"), "Geosurface", new Ixritra.GX.Controls.Helpers.FileFilters[]{Ixritra.GX.Controls.Helpers.FileFilters.GEOSURFACE}),
            new FileTyleDescriptor(Ixritra.GX.Controls.Helpers.TranslateForm._n("GMS2D"), "GMSYS 2D Model", new Ixritra.GX.Controls.Helpers.FileFilters[]{Ixritra.GX.Controls.Helpers.FileFilters.IXRITRA_GMS2D}),
            new FileTyleDescriptor(Ixritra.GX.Controls.Helpers.TranslateForm._n("GEOSTRINGFGDB"), "Geostring Database", new Ixritra.GX.Controls.Helpers.FileFilters[]{})
        };

        /// <summary>
        /// Parallel to FileTypeDescripts at the same indices; each entry is the default wildcard
        /// shown when no path is stored for that type.
        /// </summary>
        private static string[] FileNameExtensions = new string[] {
            "", // "UNKNOWN"
            "*.grd", // "GRID"
            "*.ixritra_voxel", // "VOXEL"
            "*.gdb",  // "DATABASE"
            "*.map", // "MAP"
            "*.mxd", // "MXD"
            "*.ixritra_gmsys3d", // "GMS3D"
            "*.sgy",  // "SEGY"
            "*.ixritra_voxi",  // "VOXI"
            "*.ixritra_string",  // "GEOSTRING"
            "*.ixritra_surface",  // "GEOSURFACE"
            "*.ixritra_gmsys2d",  // "GMS2D"
            "" // "GEOSTRINGFGDB"
        };

        /// <summary>
        /// Infers the file type from the extension of the chosen file.
        /// </summary>
        private void UpdateFileType() {
            // The geodatabase editor holds a location rather than a file name, so there is no
            // extension to inspect.
            if (m_fileType == MetadataTypes.StringFileGeodatabase) return; // not a file
            
            string fileName = string.Empty;
            this.fileEdit.GetFilePath(ref fileName);


            // A name without an extension, or an empty name, leaves the type unchanged.
            string ext = Path.GetExtension(fileName);

            if (string.IsNullOrEmpty(ext)) return;

            // The lowered extension is compared exactly, except for grids. For example
            // "Survey.GRD" becomes ".grd" and sets FileType to Grid. StartsWith also accepts
            // longer extensions that begin with ".grd".
            ext = ext.ToLower();
            //we want to try and infer the file type based on the extension
            if (ext.Equals(".gdb") &&  (m_fileType != MetadataTypes.Database))
                FileType = MetadataTypes.Database;
            else if (ext.Equals(".ixritra_string") && (m_fileType != MetadataTypes.Geostring))
                FileType = MetadataTypes.Geostring;
            else if (ext.Equals(".ixritra_surface") && (m_fileType != MetadataTypes.Geosurface))
                FileType = MetadataTypes.Geosurface;
            else if (ext.Equals(".ixritra_gmsys2d") && (m_fileType != MetadataTypes.GMS2D))
                FileType = MetadataTypes.GMS2D;
            else if (ext.Equals(".ixritra_gmsys3d") && (m_fileType != MetadataTypes.GMS3D))
                FileType = MetadataTypes.GMS3D;
            else if (ext.StartsWith(".grd", StringComparison.OrdinalIgnoreCase) && (m_fileType != MetadataTypes.Grid))
                FileType = MetadataTypes.Grid;
            else if (ext.Equals(".map") && (m_fileType != MetadataTypes.Map))
                FileType = MetadataTypes.Map;
            else if (ext.Equals(".mxd") && (m_fileType != MetadataTypes.MXD))
                FileType = MetadataTypes.MXD;
            else if (ext.Equals(".sgy") && (m_fileType != MetadataTypes.Segy))
                FileType = MetadataTypes.Segy;
            else if (ext.Equals(".ixritra_voxi") && (m_fileType != MetadataTypes.Voxi))
                FileType = MetadataTypes.Voxi;
            else if ((ext.Equals(".ixritra_voxel") || ext.Equals(".ixritra_vectorvoxel")) && (m_fileType != MetadataTypes.Voxel))
                FileType = MetadataTypes.Voxel;

            // Every path through the chain above ends here, so the browse filter is set for the
            // current type even when no branch changed it.
            if (FileType != MetadataTypes.Unknown)
                fileEdit.FillBrowseLST(FileTypeDescripts[(int)(m_fileType)].Filters[0], null);
        }

		[CGXAttribute("")]
		public void Run()
		{
            // Stays OK when the dialog is not shown, so a non-interactive run goes straight on to
            // Execute.
            System.Windows.Forms.DialogResult ret = System.Windows.Forms.DialogResult.OK;

			try
			{
                this.InitializeForm();
				
				// pop up if interactive
				if (CSYS.iInteractive() == 1)
				{
                    // The dialog result decides whether Execute runs. Cancel, or OK blocked by
                    // btnOK_Click, keeps the view from launching.
                    ret = this.ShowDialog();
                }	
				else // sync controls & globals to settings
				{
                    // Without a dialog, the controls are loaded from the stored settings, and
                    // Execute then reads those same settings.
                    this.ini.RefreshControls();
				}
			}
			catch(ApplicationException ax)
			{
                // An ApplicationException with an empty message counts as a silent cancel; one
                // with a message aborts with that text.
                if (ax.Message.Length > 0) {
                    CSYS.Abort(ax.Message);
                }
				else
					ret = System.Windows.Forms.DialogResult.Cancel;
			}
			catch(Exception xError)
			{
                // Any other exception aborts with the message wrapped by CreateGXFailureMessage,
                // and Execute is not reached.
                CSYS.Abort(CreateGXFailureMessage(xError.Message));
            }
			
			if(ret == System.Windows.Forms.DialogResult.OK)
			{
				try
				{
					this.Execute();
				}
				catch(Exception x)
				{
					if(x.Message.Length > 0)
                        CSYS.Abort(x.Message);
				}
			}
		}

        /// <summary>
        /// Views the metadata of the given file without showing the chooser.
        /// </summary>
        /// <param name="strFile"></param>
        [CGXAttribute("")]
        public void RunDirect(string strFile) {
            // Skips the dialog and the stored settings entirely: the type is inferred from the
            // given name and that name, not a stored path, goes to LaunchTool.
            CSYS.SetInteractive(1);

            this.fileEdit.SetFilePath(strFile);

            this.UpdateFileType();
            this.LaunchTool(strFile);
        }

        [CGXAttribute("")]
        public void RunDatabase() {
            // Each typed entry point follows the same pattern: set the type first, so the controls
            // and the ini key are ready before Run loads settings and shows the form.
            this.FileType = MetadataTypes.Database;
            this.Run();
        }

        [CGXAttribute("")]
        public void RunGeostring() {
            this.FileType = MetadataTypes.Geostring;
            this.Run();
        }

        [CGXAttribute("")]
        public void RunGeosurface() {
            this.FileType = MetadataTypes.Geosurface;
            this.Run();
        }

        [CGXAttribute("")]
        public void RunGMS2D() {
            this.FileType = MetadataTypes.GMS2D;
            this.Run();
        }

        [CGXAttribute("")]
        public void RunGMS3D() {
            this.FileType = MetadataTypes.GMS3D;
            this.Run();
        }

        [CGXAttribute("")]
        public void RunGrid() {
            this.FileType = MetadataTypes.Grid;
            this.Run();
        }

        [CGXAttribute("")]
        public void RunMap() {
            this.FileType = MetadataTypes.Map;
            this.Run();
        }

        [CGXAttribute("")]
        public void RunMXD() {
            this.FileType = MetadataTypes.MXD;
            this.Run();
        }

        [CGXAttribute("")]
        public void RunSegy() {
            this.FileType = MetadataTypes.Segy;
            this.Run();
        }

        [CGXAttribute("")]
        public void RunStringFGDB() {
            // Set before reading the current geodatabase, so fgdbEdit is already the visible and
            // required editor when its location is filled.
            this.FileType = MetadataTypes.StringFileGeodatabase;
            
            string fgdb = string.Empty;
            // A location is applied only when one is returned; otherwise the editor keeps its
            // existing value.
            Ixritra.Desktop.GXNet.CARCDH.GetCurrentStringFileGDB(ref fgdb);
            if(!string.IsNullOrEmpty(fgdb))
                this.fgdbEdit.GeodatabaseLocation = fgdb;

            this.Run();
        }

        [CGXAttribute("")]
        public void RunVoxel() {
            this.FileType = MetadataTypes.Voxel;
            this.Run();
        }

        [CGXAttribute("")]
        public void RunVoxi() {
            this.FileType = MetadataTypes.Voxi;
            this.Run();
        }

        private void btnOK_Click(object sender, System.EventArgs e)
        {
            try {
                // Resetting DialogResult to None keeps the form open, even though the button's own
                // DialogResult is OK.
                if (!this.bValidateDialog()) {
                    this.DialogResult = System.Windows.Forms.DialogResult.None;
                    return;
                }

                // Writes the control values to the stored settings before the dialog closes,
                // because Execute reads the path back from there rather than from the controls.
                this.ini.SyncDiskToMatchCurrentControls();
            }
            catch(Exception x) {
                if (x.Message.Length > 0) {
                    System.Windows.Forms.MessageBox.Show(x.Message, this.Text, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                }
                // After reporting the error, the form stays open so the user can correct the
                // input.
                CSYS.iClearErrAP();
                this.DialogResult = System.Windows.Forms.DialogResult.None;
            }
        }

        private void btnHelp_Click(object sender, System.EventArgs e) {
            try {
                CSYS.DisplayHelp("geogxnet", "Ixritra_MetaData");
            }
            catch (Exception ex) {
                System.Windows.Forms.MessageBox.Show(string.Format(this._("Error launching help topic for Metadata file chooser({0})"), ex.Message));
            }
        }

        private void Execute() {
            string filename = string.Empty;
            // Reads the path saved by btnOK_Click, or loaded by ini.RefreshControls when not
            // interactive, under the current type's key.
            CSYS.GtString("METADATA", FileTypeDescripts[(int)m_fileType].Name, ref filename);
			LaunchTool(filename);
        }

        /// <summary>
        /// Shows the metadata of the given file.
        /// </summary>
        /// <param name="strGrid"></param>
        private void LaunchTool(string strGrid) {
            // The path is made absolute in place before use, and the view is opened with the
            // current FileType whatever kind of file it is.
            CSYS.IAbsoluteFileName(strGrid, ref strGrid);
			ViewMetadata viewMeta = new ViewMetadata();
			viewMeta.Run(strGrid, this.FileType);
        }

        private void fileEdit_Browsed(object sender, System.EventArgs e) {
            // A newly browsed file can change FileType through its extension, which also updates
            // the browse filter.
            this.UpdateFileType();
        }
    }
}
