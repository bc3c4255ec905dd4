using System;
using System.Globalization;
using System.Windows.Forms;
using System.IO;
using System.Drawing;
using System.ComponentModel;

using Ixritra.MFC.WrappedControls;

namespace Ixritra.GX.Controls.Helpers
{
    /// <summary>
    /// <b>BrowseGeoDatabase</b> is a <c>Dialog</c> control that allows the user to
    /// browse for and possibly create a new geodatabase using the familiar Windows
    /// user interface elements.
    /// </summary>
    /// <remarks>
    /// <see cref="BrowseGeoDatabase"/> is a <see cref="BaseForm"/> displaying a 
    /// <see cref="Ixritra.MFC.WrappedControls.Explorer"/>. The user may select 
    /// an existing geodatabase filename to display using the explorer or, 
    /// optionally, may enter a new file name. The user is able to create a new 
    /// geodatabase as a <c>.gdb</c> (fileGeodatabase) or <c>.mdb</c> (personalGeodatabase).
    /// </remarks>
    [Translation("core", "GX/Controls")]
    internal class BrowseGeoDatabase : BaseForm
    {
        private System.ComponentModel.IContainer components;
        private ButtonControl btnOK;
        private ButtonControl btnCancel;
        private LabelControl m_lblGeoDatabase;
        private EditStringControl m_editLocation;
        private PanelControl m_panelBottom;
        private Panel m_panelMain;
        private EditStringControl m_editNewName;
        private LabelControl m_lblNewName;
        private bool m_bAllowGeodatabaseCreation;
        private bool m_bInternalUpdate;

        private Explorer c_Explorer;

        /// <summary>
        /// <b>BrowseGeoDatabase</b> constructor. 
        /// </summary>
        /// <param name="bAllowGeodatabaseCreation">Set to true to allow the user to enter 
        /// a new geodatabase name, false to prevent the user 
        /// from entering a new geodatabase name.</param>
        /// <example>
        /// This example shows using <c>BrowseGeoDatabase</c> to prompt
        /// for the name of a new geodatabase to create:
        /// <code>
        /// // Create the dialog with create geodatabase capability
        /// using (BrowseGeoDatabase gdb = new BrowseGeoDatabase(true))
        /// {
        ///     // Set the initial suggested geodatabase location
        ///     gdb.GeodatabaseLocation = this.GeodatabaseLocation;
        /// 
        ///     // Use only file geodatabases
        ///     gdb.ShowOnlyFileGeodatabases = true;
        /// 
        ///     // Show the dialog
        ///     if (DialogResult.OK == gdb.ShowDialog(this))
        ///     {
        ///         // Set the new user-specified geodatabase location
        ///         this.GeodatabaseLocation = gdb.GeodatabaseLocation;
        ///     }
        /// }
        /// </code>
        /// </example>
        public BrowseGeoDatabase(bool bAllowGeodatabaseCreation)
        {
            m_bAllowGeodatabaseCreation = bAllowGeodatabaseCreation;
            Font = new Font("Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));

            InitializeComponent();

            // The explorer is built here, not in InitializeComponent, so the designer never
            // constructs it; DesignMode is still false inside the constructor, so at run time this
            // block always runs.
            if (!DesignMode)
            {
                if (!m_bAllowGeodatabaseCreation)
                {
                    m_editNewName.Visible = false;
                    m_lblNewName.Visible = false;

                    // if fixed name, resize edit to extend width
                    m_editLocation.Width += (m_editNewName.Right - m_editLocation.Right);
                }
                else
                {
                    m_editNewName.Enabled = true;
                }

                // Layout on both the panel and the form is suspended so docking the explorer to
                // fill the panel is worked out once, in PerformLayout below.
                m_panelMain.SuspendLayout();
                SuspendLayout();

                // 
                // c_Explorer
                // 
                c_Explorer = new Explorer();
                c_Explorer.Location = new Point(0, 0);
                c_Explorer.Name = "c_Explorer";
                c_Explorer.Dock = DockStyle.Fill;
                c_Explorer.TabIndex = 0;
                // Multiselect is off because the dialog returns a single location.
                c_Explorer.GeoDatabaseFilter = true;
                c_Explorer.MultiselectDisabled = true;
                c_Explorer.FileActivated += new ShellListCtrl.FileActivatedHandler(c_Explorer_FileActivated);
                c_Explorer.ItemSelected += new ShellListCtrl.ItemSelectedHandler(c_Explorer_ItemSelected);
                c_Explorer.FolderChanged += new ShellListCtrl.FolderChangedHandler(c_Explorer_FolderChanged);
                m_panelMain.Controls.Add(c_Explorer);

                m_panelMain.ResumeLayout(false);
                ResumeLayout(false);
                PerformLayout();
            }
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
                    components.Dispose();
                }
            }

            // The explorer is created outside the designer container, so it is disposed separately
            // here, and it is disposed even when this runs from a finalizer.
            base.Dispose(disposing);

            if (c_Explorer != null)
                c_Explorer.Dispose();

            c_Explorer = null;
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BrowseGeoDatabase));
            this.btnOK = new ButtonControl();
            this.btnCancel = new ButtonControl();
            this.m_lblGeoDatabase = new LabelControl();
            this.m_editLocation = new EditStringControl();
            this.m_panelBottom = new PanelControl();
            this.m_editNewName = new EditStringControl();
            this.m_lblNewName = new LabelControl();
            this.m_panelMain = new Panel();
            this.m_panelBottom.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnOK
            // 
            resources.ApplyResources(this.btnOK, "btnOK");
            this.btnOK.BackColor = SystemColors.Control;
            this.btnOK.DialogResult = DialogResult.OK;
            this.btnOK.MaximumSize = new Size(1000, 23);
            this.btnOK.MinimumSize = new Size(20, 23);
            this.btnOK.Name = "btnOK";
            this.btnOK.RealMaximumSize = new Size(1000, 23);
            this.btnOK.RealMinimumSize = new Size(20, 23);
            this.btnOK.UseVisualStyleBackColor = true;
            // 
            // btnCancel
            // 
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.BackColor = SystemColors.Control;
            this.btnCancel.CausesValidation = false;
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.MaximumSize = new Size(1000, 23);
            this.btnCancel.MinimumSize = new Size(20, 23);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.RealMaximumSize = new Size(1000, 23);
            this.btnCancel.RealMinimumSize = new Size(20, 23);
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // m_lblGeoDatabase
            // 
            resources.ApplyResources(this.m_lblGeoDatabase, "m_lblGeoDatabase");
            this.m_lblGeoDatabase.BuddyControl = null;
            this.m_lblGeoDatabase.Name = "m_lblGeoDatabase";
            // 
            // m_editLocation
            // 
            resources.ApplyResources(this.m_editLocation, "m_editLocation");
            this.m_editLocation.DefaultValue = "";
            this.m_editLocation.ErrorProviderBuddy = null;
            this.m_editLocation.Name = "m_editLocation";
            this.m_editLocation.ReadOnly = true;
            this.m_editLocation.Required = false;
            // 
            // m_panelBottom
            // 
            resources.ApplyResources(this.m_panelBottom, "m_panelBottom");
            this.m_panelBottom.Controls.Add(this.m_editNewName);
            this.m_panelBottom.Controls.Add(this.m_editLocation);
            this.m_panelBottom.Controls.Add(this.m_lblGeoDatabase);
            this.m_panelBottom.Controls.Add(this.m_lblNewName);
            this.m_panelBottom.Controls.Add(this.btnCancel);
            this.m_panelBottom.Controls.Add(this.btnOK);
            this.m_panelBottom.Name = "m_panelBottom";
            // 
            // m_editNewName
            // 
            resources.ApplyResources(this.m_editNewName, "m_editNewName");
            this.m_editNewName.DefaultValue = "";
            this.m_editNewName.ErrorProviderBuddy = null;
            this.m_editNewName.Name = "m_editNewName";
            this.m_editNewName.TextChanged += new EventHandler(this.m_editNewName_TextChanged);
            // 
            // m_lblNewName
            // 
            resources.ApplyResources(this.m_lblNewName, "m_lblNewName");
            this.m_lblNewName.BuddyControl = this.m_editNewName;
            this.m_lblNewName.Name = "m_lblNewName";
            // 
            // m_panelMain
            // 
            resources.ApplyResources(this.m_panelMain, "m_panelMain");
            this.m_panelMain.Name = "m_panelMain";
            // 
            // BrowseGeoDatabase
            // 
            this.AcceptButton = this.btnOK;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.Controls.Add(this.m_panelBottom);
            this.Controls.Add(this.m_panelMain);
            this.FormBorderStyle = FormBorderStyle.Sizable;
            this.HelpTopicID = "geogxnet.Geodatabase_Browser";
            this.Name = "BrowseGeoDatabase";
            this.ShowIcon = false;
            this.SizeGripStyle = SizeGripStyle.Show;
            this.m_panelBottom.ResumeLayout(false);
            this.m_panelBottom.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// Gets the user name for the chosen geodatabase.
        /// </summary>
        public string GeodatabaseName
        {
            // A plain folder that does not end in .gdb yields an empty name, so while only a
            // folder is shown the name is empty.
            get { return BrowseGeoDatabase.GeodatabaseNameFromGeodatabaseLocation(m_editLocation.strGetValue()); }
        }

        /// <summary>
        /// Geodatabase
        /// </summary>
        public static string GeodatabaseNameFromGeodatabaseLocation(string strLocation)
        {
            // Returns the last path element for a .gdb location or anything that is not an
            // existing folder; "C:\Data\Wells.gdb" gives "Wells.gdb", and an existing "C:\Data"
            // gives an empty string.
            if (!strLocation.EndsWith(".gdb", true, CultureInfo.InvariantCulture) && Directory.Exists(strLocation))
                return string.Empty;
            return Path.GetFileName(strLocation);
        }

        /// <summary>
        /// Gets or sets the full geodatabase location in the form CurrentFolder\GeodatabaseName.gdb to be used for setting or 
        /// retrieving the full geodatabase title. This is the complete title including the .gdb extension.
        /// </summary>
        public string GeodatabaseLocation
        {
            get { return (m_editLocation.strGetValue()); }
            set
            {
                // The edit takes the raw value first, null or empty included; only the explorer
                // navigation below falls back to the current directory.
                m_editLocation.SetValue(value);
                string path = value;

                if (string.IsNullOrEmpty(value))
                {
                    path = Directory.GetCurrentDirectory(); ;
                }

                // Errors from path parsing or explorer navigation are swallowed, so a bad value
                // still shows in the edit but leaves the explorer on its previous folder.
                try
                {
                    string parentFolder;

                    // If not a geodatabase path, it is an initial folder
                    if (!path.EndsWith(".gdb", true, CultureInfo.InvariantCulture) && Directory.Exists(path))
                        parentFolder = path;
                    else
                        parentFolder = Path.GetDirectoryName(path);

                    // Set the folder, whether it is or isnt part of a .gdb path
                    c_Explorer.SelectedPath = parentFolder;

                    // While Reset is writing back the combined location, m_bInternalUpdate is set
                    // so the name the user is typing is not overwritten, which would raise
                    // TextChanged again.
                    if (!m_bInternalUpdate &&
                        m_bAllowGeodatabaseCreation == true)
                    {
                        // A .gdb or file path differs from its parent folder, so its last element
                        // is copied into the new-name edit; for a plain folder the name is left as
                        // it is.
                        if (parentFolder != path)
                        {
                            // its really part of the name
                            m_editNewName.SetValue(Path.GetFileName(path));
                        }

                        m_editNewName.Enabled = true;
                    }
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Gets or sets whether the control configures itself to support only .gdb 
        /// (file geodatabases), thereby disabling Personal Geodatabase (.mdb) support.
        /// </summary>
        public bool ShowOnlyFileGeodatabases
        {
            get { return c_Explorer.ShowOnlyFileGeodatabases; }
            set { c_Explorer.ShowOnlyFileGeodatabases = value; }
        }

        #endregion

        /// <summary>
        /// Method called to reset the browser to the specified path
        /// </summary>
        /// <param name="strPath"></param>
        public void Reset(string strPath)
        {
            // Without creation only an existing selection can be confirmed, so OK stays off until
            // an item handler turns it on.
            if (!m_bAllowGeodatabaseCreation)
            {
                btnOK.Enabled = false;
                GeodatabaseLocation = strPath;
                return;
            }

            // Resume the path
            string path = strPath;
            // Only an existing folder can hold a new geodatabase; anything else disables both the
            // name edit and OK.
            if (!string.IsNullOrEmpty(path))
            {
                if (Directory.Exists(path))
                {
                    // Valid directory is an active path
                    m_editNewName.Enabled = true;

                    // Check for valid file name
                    string newFile = m_editNewName.strGetValue();
                    if (string.IsNullOrEmpty(newFile))
                    {
                        btnOK.Enabled = false;
                    }
                    else
                    {
                        // Enaled OK button
                        btnOK.Enabled = true;

                        // Make sure new name has extension
                        if (!newFile.EndsWith(".gdb", true, CultureInfo.InvariantCulture))
                        {
                            if (ShowOnlyFileGeodatabases ||
                                !newFile.EndsWith(".mdb", true, CultureInfo.InvariantCulture))
                            {
                                newFile = string.Format("{0}.gdb", newFile);
                            }
                        }
                    }

                    // With an empty name the combined path is just the folder, so the location
                    // shows the folder and GeodatabaseName returns an empty string.
                    string newPath = Path.Combine(path, newFile);
                    // The flag is cleared straight after, with no try/finally, so an exception
                    // inside the setter would leave it set and suppress later name-driven updates.
                    m_bInternalUpdate = true;
                    GeodatabaseLocation = newPath;
                    m_bInternalUpdate = false;
                }
                else
                {
                    m_editNewName.Enabled = false;
                    btnOK.Enabled = false;
                }
            }
            else
            {
                // No directory active (which should never happen)
                m_editNewName.Enabled = false;
                btnOK.Enabled = false;
            }
        }

        private void m_editNewName_TextChanged(object sender, EventArgs e)
        {
            // The guard stops the re-entry that would happen when Reset, through the location
            // setter, changes the name edit and raises this event again.
            if (!m_bInternalUpdate)
            {
                m_bInternalUpdate = true;
                Reset(c_Explorer.SelectedPath);
                // The whole location text is selected so the combined path stays visible and easy
                // to copy while typing.
                TextBox tb = m_editLocation.TextBox;
                tb.SelectAll();
                m_bInternalUpdate = false;
            }
        }

        private void c_Explorer_FolderChanged(string strName, string strPath, bool bIsDesktop)
        {
            Reset(strPath);
        }

        private void c_Explorer_ItemSelected(string strName, string strPath, bool bDirectory)
        {
            // A .gdb geodatabase is a folder and a .mdb one is a file, so each extension is
            // accepted only with its matching item kind.
            if (bDirectory)
            {
                // select geodatabase if it has the corect path
                if (strPath.EndsWith(".gdb", StringComparison.InvariantCultureIgnoreCase))
                {
                    GeodatabaseLocation = strPath;
                    btnOK.Enabled = true;
                    return;
                }
            }
            else
            {
                // select personal geodatabase if not a file
                if (strPath.EndsWith(".mdb", StringComparison.InvariantCultureIgnoreCase))
                {
                    GeodatabaseLocation = strPath;
                    btnOK.Enabled = true;
                    return;
                }
            }

            // Any other item falls back to the current folder, so OK again depends on the typed
            // new name.
            Reset(c_Explorer.SelectedPath);
        }

        private void c_Explorer_FileActivated(string strName, string strPath)
        {
            // Activation accepts the item as chosen and closes the modal dialog with OK, without
            // checking the extension.
            GeodatabaseLocation = strPath;
            DialogResult = DialogResult.OK;
        }
    }
}
