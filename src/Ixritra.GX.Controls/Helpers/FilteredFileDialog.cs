using System;
using System.IO;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;

namespace Ixritra.GX.Controls.Helpers
{
    /// <summary>
        /// A file dialog designed to filter file versus directories, and
        /// to permit those actions as needed in a specific file dialog.
        /// </summary>
    [Translation("core", "GX/Controls")]
    public abstract class FilteredFileDialog : BaseForm
    {
        /// <summary>
        /// Fixed at construction. It decides whether the "New name" field is shown and whether
        /// FullPathFileName builds a path from it or returns the selection directly.
        /// </summary>
        private bool m_bAllowCreation;

        /// <summary>
        /// The explorer, unfortunately, notifies of changes even to settings we
        /// do ourselves. This gets around that by telling us we are forcing a
        /// certain set of changes. 
        /// </summary>
        private bool m_bInternalUpdate;

        #region Windows Form Designer generated code
                /// <summary>
                        /// Initializes a new instance of the <see cref="FilteredFileDialog"/> class.
                        /// </summary>
        /// <param name="allowCreation">
        /// Whether to allow the user to create a new document.
        /// </param>
        ///  <param name="isOpenDialog">
        /// If the dialog is file open dialog.
        /// Otherwise it will be create or save a file.
        /// </param>
        protected FilteredFileDialog (bool allowCreation, bool isOpenDialog = false)
        {
            // Allow things to be created or not
            m_bAllowCreation = allowCreation;
            // The font is set before InitializeComponent. With AutoScaleMode.Font, the designer
            // layout then scales against this font.
            Font = new Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((Byte)(0)));
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            // Compute dialog title (must come after InitializeComponent, which
            // sets a default title)
            if (!isOpenDialog) {
                Text
                    = String.Format(_("Browse for {0}"), DocumentTitle);
            }
            else {
                Text
                    = String.Format(_("Open {0}"), DocumentTitle);
            }

            // Allow specialized setup in derived classes
            c_Explorer.MultiselectDisabled = true; //single selection only here, no other option
            // These abstract and virtual members run inside the base constructor, before a derived
            // constructor body runs. Overrides must therefore not depend on fields that a derived
            // constructor sets.
            c_Explorer.SuffixesOfFilesToAllow = SuffixesOfFilesToAllow.ToList<String>();
            c_Explorer.SuffixesOfFoldersToExclude = SuffixesOfFoldersToExclude.ToList<String>();
            c_Explorer.MutuallyExclusiveSuffixesOfFiles = MutuallyExclusiveSuffixesOfFiles.ToList<String>();

            // Turn off stuff appropriate for read only dialog and turn off OK
            // until something is selected that is valid.
            if (!DesignMode) {
                // Layout is only changed at run time, so the designer still shows both fields.
                if (!m_bAllowCreation) {
                    m_editNewName.Visible = false;
                    m_lblNewName.Visible = false;
                    // Widens the location box by the gap the hidden name box leaves. For example,
                    // if the name box ends at 400 and the location box at 250, the location box
                    // grows by 150.
                    m_editLocation.Width
                        += m_editNewName.Right - m_editLocation.Right;
                } else {
                    m_editNewName.Enabled = true;
                }
            }

            // Loads the remembered name and location into their buddy controls under the
            // "BROWSE_VOXI" group. This must run after the controls exist.
            ini.RefreshControls();

            return;
        }

        protected override void Dispose (bool disposing)
        {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        /// <summary>
        /// Get or set the remembered filename.  This is the complete path
        /// and name of the *selected* item unless editing is allowed and
        /// something is entered into the "New name" edit control.
        /// </summary>
        public string FileName {
            get {
                // In creation mode this is the folder only, because the setter stores just the
                // directory there. Use FullPathFileName for the file to create.
                return m_editLocation.strGetValue();
            }
            set {
                //  No value, just use the current directory
                if (String.IsNullOrEmpty(value)) {
                    // A null or empty value, such as the one the ItemSelected handler passes,
                    // falls back to the process's current directory.
                    value = Directory.GetCurrentDirectory();
                }
                // This call is outside the try below, so a malformed path throws to the caller
                // instead of being ignored.
                value = Path.GetFullPath(value);

                //  Cache the file name
                string strFullName = value;

                try {
                    //  Get a directory, either the name given or its parent,
                    //  remembering which we got...

                    string strLoc;
                    bool bWasDir = false;
                    // An existing folder is used as it is. Anything else, including a file that
                    // does not exist yet, is treated as a file inside its parent folder.
                    if (Directory.Exists(strFullName)) {
                        bWasDir = true;
                        strLoc = strFullName;
                    } else {
                        strLoc = Path.GetDirectoryName(strFullName);
                    }
                    
                    //  ...show it in the Location control either way, because
                    //  that is the prefered location.  We need the "SetValue"
                    //  call done here (not just with ini.SetControlValues()) because
                    //  the FileName will be needed momentarily, but could be 
                    //  modified by the events called when the explorer is active.
                    if (m_bAllowCreation) {
                        m_editLocation.SetValue(strLoc);
                    } else {
                        m_editLocation.SetValue(strFullName);
                    }

                    // The explorer is given a trailing separator. For example, "C:\data" becomes
                    // "C:\data\". A root such as "C:\" is left unchanged.
                    if (!String.IsNullOrEmpty(strLoc))
                        if (!strLoc.EndsWith(Path.DirectorySeparatorChar.ToString()))
                            strLoc += Path.DirectorySeparatorChar;
                    c_Explorer.SelectedPath = strLoc;

                    //  If this is allowed to be a file creation dialog and the
                    //  file specified is not already existing we want to show
                    //  the directory and not make up a file name.  Note that
                    //  a WIP map might be FULL OF spurious file names (and we
                    //  suggest this isn't a good choice to be in that state).
                    //  Anyway, we do start with a name...
                    if (!m_bInternalUpdate && m_bAllowCreation) {
                        // Only a file path supplies a name. For example, "C:\data\a.gms" puts
                        // "a.gms" in the name box, while a bare folder keeps the existing name.
                        if (strLoc != strFullName && !bWasDir) {
                            m_editNewName.SetValue(Path.GetFileName(strFullName));
                        }
                        m_editNewName.Enabled = true;
                    }
                }
                catch {
                    /* ignore */
                }
            }
        }

        public string FullPathFileName {
            get {
                // When creation is allowed, the location may hold either a folder or a file path,
                // so both cases are resolved below.
                string strDir = m_editLocation.strGetValue();
                if (!m_bAllowCreation) {
                    return strDir;
                }
                else {
                    string strActualDir;
                    if (Directory.Exists(strDir)) {
                        strActualDir = strDir;
                    } else {
                        strActualDir = Path.GetDirectoryName(strDir);
                    }
                    string strActualLeaf = Path.GetFileName(m_editNewName.strGetValue());
                    // The extension is forced to the first allowed suffix, so
                    // SuffixesOfFilesToAllow must not be empty when creation is allowed. For
                    // example, location "C:\data" with name "model.txt" gives "C:\data\model" plus
                    // the first suffix. An empty name yields only the suffix as the leaf.
                    string strActual
                        = Path.Combine(strActualDir, Path.ChangeExtension(strActualLeaf, SuffixesOfFilesToAllow[0]));
                    return strActual;
                }
            }
            set {
                // Assigning here follows the FileName rules. It does not set the new-name field
                // unless the value is a file path.
                FileName = value;
            }
        }


        /// <summary>
        /// Reset the file name, adjusting it as appropriate.  If you are
        /// allowing creation of files of any type the file name
        /// may not exist in this directory.  If it is neither a file nor
        /// a directory the OK button will be disabled.
        /// </summary>
        /// <param name="strPath">
        /// The folder or file path we want to set to.
        /// </param>
        public void Reset (string strPath)
        {
            // Without creation, OK stays off until the ItemSelected handler accepts a permitted
            // file.
            if (!m_bAllowCreation) {
                btnOK.Enabled = false;
                FileName = strPath;
                return;
            }

            // Get the full path to receive
            string strPathFull = String.IsNullOrEmpty(strPath) ? strPath : Path.GetFullPath(strPath);

            // No path - no editing the new name
            if (String.IsNullOrEmpty(strPathFull)) {
                m_editNewName.Enabled = false;
                btnOK.Enabled = false;
                return;
            }

            //  See if it is a directory and update our name generation controls
            //  if so (taking care to leave a path that could be a file along,
            //  as the explorer will provide animated show and tells for those
            //  items).  The remembered name that is the result will have to
            //  be adjusted in the FileName setter as it doesn't grok the
            //  semantics of this dialog...

            if (Directory.Exists(strPathFull)) {
                m_editNewName.Enabled = true;

                //  Can edit file name field, must have some of that!
                string strNewName = m_editNewName.strGetValue();
                // OK needs a non-empty name. Whether the name is valid or already exists is
                // checked only when OK is clicked.
                if (String.IsNullOrEmpty(strNewName)) {
                    btnOK.Enabled = false;
                } else {
                    btnOK.Enabled = true;
                }

                string strName
                    = Path.Combine(strPathFull, Path.ChangeExtension(strNewName, SuffixesOfFilesToAllow[0]));
                // The flag stops the setter from writing the combined name back into the name box.
                // Writing it back would raise TextChanged and call Reset again.
                m_bInternalUpdate = true;
                FileName = strName;
                m_bInternalUpdate = false;
            } else {
                // A path that is not an existing folder, such as a file or a virtual shell item,
                // cannot receive a new document.
                m_editNewName.Enabled = false;
                btnOK.Enabled = false;
            }

            return;
        }

        #region Event Handlers
                /// <summary>
                /// Handle changes to the new filename edit control (used to 
                /// force an update of the remembered value on changes to the
                /// editable field).
                /// </summary>
                /// <param name="sender">The sender.</param>
                /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
                private void m_editNewName_TextChanged (object sender, EventArgs e)
        {
            // do not do anything if there is a edit from Reset().
            if (!m_bInternalUpdate) {
                // The flag is set before Reset so that Reset's FileName assignment does not
                // overwrite the text being typed.
                m_bInternalUpdate = true;
                if (!String.IsNullOrEmpty(c_Explorer.SelectedPath)) {
                    Reset(c_Explorer.SelectedPath);
                }
                // Selects the location text after each keystroke in the name box.
                TextBox ctl = m_editLocation.TextBox;
                ctl.SelectAll();
                m_bInternalUpdate = false;
            }
        }

        /// <summary>
        /// Handle browsing pathways by adjusting explorer and name generation
        /// controls.
        /// </summary>
        /// <param name="strName">Name of the item we had focus on.</param>
        /// <param name="strPath">Full path to item we are moving to.</param>
        /// <param name="bIsDesktop">
        /// true if browsed from the desktop folder, otherwise false.
        /// </param>
        private void c_Explorer_FolderChanged (string strName, string strPath, bool bIsDesktop)
        {
            // Every folder navigation re-evaluates OK and the name field against the new folder.
            Reset(strPath);
        }

        /// <summary>
        /// Handle item selection changes in the explorer to disable OK if
        /// we select something that isn't valid.  Otherwise we can ignore
        /// this event.
        /// </summary>
        /// <param name="strName"> Name item selected.</param>
        /// <param name="strPath">Full path to the item.</param>
        /// <param name="bDirectory"> Whether its a folder.</param>
        private void c_Explorer_ItemSelected (string strName, string strPath, bool bDirectory)
        {
            // Can only select folders or our supported design files.
            if (!bDirectory && IsPermittedFile(strPath)) {
                // In creation mode FileName keeps only the folder in the location box and copies
                // the file's leaf into the name box.
                FileName = strPath;
                btnOK.Enabled = true;
            } else {
                btnOK.Enabled = false;
                // Without creation, the location box is cleared so it no longer names the earlier
                // item. The explorer stays where the user is browsing.
                if (!m_bAllowCreation) {
                    m_editLocation.SetValue(String.Empty);
                }
            }
        }

        /// <summary>
        /// Handle double click and EENTER/RETURN selections as
        /// confirmations.
        /// </summary>
        /// <param name="strName"> Name item was opened.</param>
        /// <param name="strPath">Full path to the item.</param>
        private void c_Explorer_FileActivated (string strName, string strPath)
        {
            // Accept the file and close the dialog if it is one we permit
            if (IsPermittedFile(strPath)) {
                FileName = strPath;
                // Setting DialogResult on a modal form closes it. Unlike the OK button path, this
                // does not ask before overwriting and does not save the remembered values.
                DialogResult = DialogResult.OK;
            }
        }

        /// <summary>
        /// Handle OK button and do some simple validations.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void btnOK_Click (object sender, EventArgs e)
        {
            // Send the dialog result back to the opening process.

            // Just in case we when the create dialog, see if the file
            // exists and if it does, ask if we really, truly want to proceed
            // to overwrite.
            string strPath = FullPathFileName;
            // OK is set first so the form closes by default. Resetting it to None below keeps the
            // dialog open when the user declines.
            DialogResult = DialogResult.OK;
            if (m_bAllowCreation && File.Exists(strPath)) {
                string strQuery
                    = String.Format(_("Are you sure you wish to overwrite '{0}'?"), Path.GetFileName(strPath));
                if (DialogResult.No
                    == MessageBox.Show(strQuery,
                                        String.Format(_("Overwrite {0}"), DocumentTitle),
                                       MessageBoxButtons.YesNo,
                                       MessageBoxIcon.Question)) {
                    DialogResult = DialogResult.None;
                }
            }
            // The remembered name and location are written even when the overwrite was declined
            // and the dialog stays open.
            ini.SyncDiskToMatchCurrentControls();
        }
        #endregion

        /// <summary>
        /// Determine whether a file has one of the suffixes this dialog permits.
        /// </summary>
        /// <param name="filename">The file name to check.</param>
        private bool IsPermittedFile (string filename)
        {
            // Matching ignores case and compares only the end of the name. For example,
            // "MODEL.GMS" matches ".gms", and any name ending in ".gms" matches regardless of what
            // precedes it.
            return SuffixesOfFilesToAllow.Any(e => filename.EndsWith(e, StringComparison.InvariantCultureIgnoreCase));
        }
        #region To be overridden by children

        /// <summary>
        /// At least one entry is required when creation is allowed. The first entry is the
        /// extension given to new files.
        /// </summary>
        protected abstract string[] SuffixesOfFilesToAllow { get; }

        /// <summary>
        /// Defaults to none. Overrides are read once, in the base constructor.
        /// </summary>
        protected virtual string[] MutuallyExclusiveSuffixesOfFiles { get { return new string[0];} }

        protected abstract string[] SuffixesOfFoldersToExclude { get;}
        #endregion

        /// <summary>
        /// Used in the title and overwrite messages, and read inside the constructor.
        /// </summary>
        protected abstract string DocumentTitle { get; }

        private void InitializeComponent ()
        {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FilteredFileDialog));
            StringParameter stringParameter1 = new StringParameter();
            StringParameter stringParameter2 = new StringParameter();
            this.btnOK = new ButtonControl();
            this.btnCancel = new ButtonControl();
            this.m_lblCollar = new LabelControl();
            this.m_editLocation = new EditStringControl();
            this.m_panelBottom = new PanelControl();
            this.m_editNewName = new EditStringControl();
            this.m_lblNewName = new LabelControl();
            this.c_Explorer = new Ixritra.MFC.WrappedControls.Explorer();
            this.ini = new INI(this.components);
            this.m_panelBottom.SuspendLayout();
            this.SuspendLayout();

            resources.ApplyResources(this.btnOK, "btnOK");
            this.btnOK.BackColor = System.Drawing.SystemColors.Control;
            this.btnOK.Name = "btnOK";
            this.btnOK.RealMaximumSize = new System.Drawing.Size(1000, 23);
            this.btnOK.RealMinimumSize = new System.Drawing.Size(20, 23);
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);

            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.BackColor = System.Drawing.SystemColors.Control;
            this.btnCancel.CausesValidation = false;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.RealMaximumSize = new System.Drawing.Size(1000, 23);
            this.btnCancel.RealMinimumSize = new System.Drawing.Size(20, 23);
            this.btnCancel.UseVisualStyleBackColor = true;

            resources.ApplyResources(this.m_lblCollar, "m_lblCollar");
            this.m_lblCollar.Name = "m_lblCollar";

            resources.ApplyResources(this.m_editLocation, "m_editLocation");
            this.m_editLocation.DefaultValue = "";
            this.m_editLocation.ErrorProviderBuddy = null;
            this.m_editLocation.Name = "m_editLocation";
            this.m_editLocation.ReadOnly = true;
            this.m_editLocation.Required = false;
            this.m_editLocation.UsePasswordChars = false;
            
            resources.ApplyResources(this.m_panelBottom, "m_panelBottom");

            this.m_panelBottom.Controls.Add(this.m_editNewName);
            this.m_panelBottom.Controls.Add(this.m_editLocation);
            this.m_panelBottom.Controls.Add(this.m_lblCollar);
            this.m_panelBottom.Controls.Add(this.m_lblNewName);
            this.m_panelBottom.Controls.Add(this.btnCancel);
            this.m_panelBottom.Controls.Add(this.btnOK);
            this.m_panelBottom.Name = "m_panelBottom";

            resources.ApplyResources(this.m_editNewName, "m_editNewName");
            this.m_editNewName.DefaultValue = "";
            this.m_editNewName.ErrorProviderBuddy = null;
            this.m_editNewName.Name = "m_editNewName";
            this.m_editNewName.UsePasswordChars = false;
            this.m_editNewName.TextChanged += new System.EventHandler(this.m_editNewName_TextChanged);

            resources.ApplyResources(this.m_lblNewName, "m_lblNewName");
            this.m_lblNewName.BuddyControl = this.m_editNewName;
            this.m_lblNewName.Name = "m_lblNewName";

            resources.ApplyResources(this.c_Explorer, "c_Explorer");
            this.c_Explorer.DrillHoleFilter = false;
            this.c_Explorer.GeoDatabaseFilter = false;
            this.c_Explorer.MultiselectDisabled = false;
            this.c_Explorer.Name = "c_Explorer";
            // This designer value is replaced when FileName is set.
            this.c_Explorer.SelectedPath = @"M:\desk";
            this.c_Explorer.ShowOnlyFileGeodatabases = false;
            this.c_Explorer.FileActivated += new Ixritra.MFC.WrappedControls.ShellListCtrl.FileActivatedHandler(this.c_Explorer_FileActivated);
            this.c_Explorer.ItemSelected += new Ixritra.MFC.WrappedControls.ShellListCtrl.ItemSelectedHandler(this.c_Explorer_ItemSelected);
            this.c_Explorer.FolderChanged += new Ixritra.MFC.WrappedControls.ShellListCtrl.FolderChangedHandler(this.c_Explorer_FolderChanged);
            this.ini.ContainerControl = this;
            // All dialogs built on this base share this settings group, so they share the
            // remembered name and location.
            this.ini.GroupName = "BROWSE_VOXI";
            this.ini.GSColorParameters = new Ixritra.GX.Controls.GSColorParameter[0];
            this.ini.IntParameters = new Ixritra.GX.Controls.IntParameter[0];
            this.ini.RealParameters = new Ixritra.GX.Controls.RealParameter[0];
            stringParameter1.BuddyControl = this.m_editNewName;
            stringParameter1.DefaultValue = "";
            stringParameter1.HelpDescription = "(none)";
            stringParameter1.Name = "VOXI_NAME";
            stringParameter2.BuddyControl = this.m_editLocation;
            stringParameter2.DefaultValue = "";
            stringParameter2.HelpDescription = "(none)";
            stringParameter2.Name = "VOXI_LOCATION";
            this.ini.StringParameters = new Ixritra.GX.Controls.StringParameter[] {
            stringParameter1,
            stringParameter2};

            // Enter triggers btnOK_Click, including its overwrite question.
            this.AcceptButton = this.btnOK;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.Controls.Add(this.c_Explorer);
            this.Controls.Add(this.m_panelBottom);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Sizable;
            this.HelpButton = false;
            this.HelpTopicID = "voxi.VOXI_BROWSER";
            this.Name = "FilteredFileDialog";
            this.ShowIcon = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
            this.m_panelBottom.ResumeLayout(false);
            this.m_panelBottom.PerformLayout();
            this.ResumeLayout(false);
        }

        private INI ini;
        private System.ComponentModel.IContainer components;
        private ButtonControl btnOK;
        private ButtonControl btnCancel;
        private LabelControl m_lblCollar;
        private EditStringControl m_editLocation;
        private PanelControl m_panelBottom;
        private EditStringControl m_editNewName;
        private LabelControl m_lblNewName;
        private Ixritra.MFC.WrappedControls.Explorer c_Explorer;
    }
}
