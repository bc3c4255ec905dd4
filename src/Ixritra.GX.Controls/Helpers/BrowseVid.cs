/*
 * Presents a modal dialog for picking a VOXI document (.ixritra_voxi) in a shell explorer or, when
 * built with creation allowed, for naming a new one in the browsed folder. Explorer events drive
 * the state. A folder change runs Reset. Selecting or activating a VOXI file goes through the
 * VidLocation setter. Typing in the name box re-runs Reset against the explorer's current folder.
 * The shared flag m_bInternalUpdate wraps these programmatic writes so that the setter does not
 * write back into the name box and TextChanged does not re-enter. The OK handler reads VidLocation
 * and, in creation mode, asks before overwriting an existing file.
 */
using System;
using System.IO;
using Ixritra.GX;
using Ixritra.GX.Controls;
using Ixritra.GX.Controls.Analyst;
using Ixritra.GX.Controls.Design;
using Ixritra.GX.Controls.Helpers;

using Ixritra.GX.GXDataEngine;
using System.Windows.Forms;
using Ixritra.MFC.WrappedControls;

namespace Ixritra.GX.Controls.Helpers
{
    [TranslationAttribute("core", "GX/Controls")]
    public class BrowseVid : BaseForm
    {
        /// <summary>
        /// Fixed at construction; chooses between opening an existing document (name box hidden)
        /// and creating one (name box shown and joined to the folder).
        /// </summary>
        private bool m_bAllowProjectCreation;
        /// <summary>
        /// Guard set around programmatic updates so the VidLocation setter leaves the name box
        /// alone and the name box's TextChanged handler does not call Reset again.
        /// </summary>
        private bool m_bInternalUpdate;
        private System.ComponentModel.IContainer components;
        private ButtonControl btnOK;
        private ButtonControl btnCancel;
        private LabelControl m_lblCollar;
        private EditStringControl m_editLocation;
        private PanelControl m_panelBottom;
        private EditStringControl m_editNewName;
        private LabelControl m_lblNewName;
        private Explorer c_Explorer;

        public BrowseVid(bool bAllowProjectCreation)
        {
            m_bAllowProjectCreation = bAllowProjectCreation;
            Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular,
                                           System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            InitializeComponent();
            // Set after InitializeComponent because the designer code sets MultiselectDisabled to
            // false.
            c_Explorer.MultiselectDisabled = true;

            if (!DesignMode)
            {
                if (!m_bAllowProjectCreation)
                {
                    m_editNewName.Visible = false;
                    m_lblNewName.Visible = false;
                    // With the name box hidden, the location box grows to the name box's right
                    // edge; for example, right edges of 300 and 420 widen it by 120.
                    m_editLocation.Width += m_editNewName.Right - m_editLocation.Right;
                }
                else
                    m_editNewName.Enabled = true;
            }
        }


        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null) components.Dispose();
            }
            base.Dispose(disposing);
        }


        /// <summary>
        /// Setting null or empty uses the process's current directory. If the path is a folder, the
        /// explorer moves to that folder; otherwise it moves to the parent. A trailing separator is
        /// always added. Example: "C:\data\a.ixritra_voxi" opens "C:\data\" and, when creation is
        /// allowed, puts "a.ixritra_voxi" in the name field.
        /// </summary>
        public string VidLocation
        {
            // Returns the text of the read-only location box, not the explorer path, so in
            // creation mode it is the folder plus the name with its forced extension, as written
            // by Reset.
            get { return m_editLocation.strGetValue(); }
            set
            {
                if (string.IsNullOrEmpty(value))
                    value = Directory.GetCurrentDirectory();

                // Runs before the try block, so an exception from GetFullPath for a malformed path
                // reaches the caller; only the steps below are caught.
                value = Path.GetFullPath(value);
                m_editLocation.SetValue(value);

                string strPath = value;
                // Any exception from the directory checks or explorer navigation is swallowed, and
                // the location box keeps the value already set above.
                try
                {
                    string strFolder;
                    if (Directory.Exists(strPath))
                        strFolder = strPath;
                    else
                        strFolder = Path.GetDirectoryName(strPath);

                    if (!string.IsNullOrEmpty(strFolder) && !strFolder.EndsWith(Path.DirectorySeparatorChar.ToString()))
                        strFolder += Path.DirectorySeparatorChar;

                    c_Explorer.SelectedPath = strFolder;
                    // Skipped while Reset is writing the combined path; otherwise that write would
                    // copy the name back into the name box and raise its TextChanged again.
                    if (!m_bInternalUpdate && m_bAllowProjectCreation)
                    {
                        // A folder path that already ends in a separator compares equal and leaves
                        // the name box unchanged; otherwise the last path segment is copied in.
                        if (strFolder != strPath)
                        {
                            string strName = Path.GetFileName(strPath);
                            m_editNewName.SetValue(strName);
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
        /// Recomputes button and name-box enabled states for a folder. Without creation, OK stays
        /// disabled until ItemSelected picks a VOXI file. With creation, OK needs an existing
        /// folder and a non-empty name.
        /// </summary>
        public void Reset(string strPath)
        {
            if (!m_bAllowProjectCreation)
            {
                btnOK.Enabled = false;
                VidLocation = strPath;
            }
            else
            {
                // Null or empty is passed through unchanged because Path.GetFullPath throws on an
                // empty string.
                string strSetPath = string.IsNullOrEmpty(strPath) ? strPath : Path.GetFullPath(strPath);
                if (!string.IsNullOrEmpty(strSetPath))
                {
                    if (Directory.Exists(strSetPath))
                    {
                        m_editNewName.Enabled = true;
                        string strFile = m_editNewName.strGetValue();
                        if (string.IsNullOrEmpty(strFile))
                            btnOK.Enabled = false;
                        else
                            btnOK.Enabled = true;

                        // The extension is always forced: folder "C:\data" with name "model" gives
                        // "C:\data\model.ixritra_voxi".
                        string strFinal = Path.Combine(strSetPath, Path.ChangeExtension(strFile, ".ixritra_voxi"));
                        m_bInternalUpdate = true;
                        VidLocation = strFinal;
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
                    m_editNewName.Enabled = false;
                    btnOK.Enabled = false;
                }
            }
        }

        /// <summary>
        /// Rebuilds the location from the explorer's current folder and the typed name, then
        /// selects the location text.
        /// </summary>
        private void m_editNewName_TextChanged(object sender, EventArgs e)
        {
            if (!m_bInternalUpdate)
            {
                m_bInternalUpdate = true;
                Reset(c_Explorer.SelectedPath);
                TextBox tb = m_editLocation.TextBox;
                tb.SelectAll();
                m_bInternalUpdate = false;
            }
        }

        /// <summary>
        /// Activating a path ending in .ixritra_voxi, compared case-insensitively, stores it and
        /// closes the modal dialog with OK; other files are ignored.
        /// </summary>
        private void c_Explorer_FileActivated(string strName, string strPath)
        {
            if (strPath.EndsWith(".ixritra_voxi", StringComparison.InvariantCultureIgnoreCase))
            {
                VidLocation = strPath;
                DialogResult = DialogResult.OK;
            }
        }

        /// <summary>
        /// In creation mode, moving to another folder re-targets the location to the new folder
        /// plus the current name.
        /// </summary>
        private void c_Explorer_FolderChanged(string strName, string strPath, bool bIsDesktop)
        {
            Reset(strPath);
        }

        private void c_Explorer_ItemSelected(string strName, string strPath, bool bDirectory)
        {
            if (!bDirectory && strPath.EndsWith(".ixritra_voxi", StringComparison.InvariantCultureIgnoreCase))
            {
                VidLocation = strPath;
                btnOK.Enabled = true;
            }
            else
            {
                // A folder or non-VOXI item disables OK.
                btnOK.Enabled = false;
                // Without creation, the location box is cleared so it no longer names the earlier
                // item. The explorer stays where the user is browsing.
                if (!m_bAllowProjectCreation)
                    m_editLocation.SetValue(string.Empty);
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            string strPath = VidLocation;
            // Set first so the dialog closes by default; a No to the overwrite question turns it
            // back to None, which keeps the modal dialog open.
            DialogResult = DialogResult.OK;
            // Only creation mode asks, since in open mode the chosen file is meant to exist.
            if (m_bAllowProjectCreation)
            {
                if (File.Exists(strPath))
                {
                    string strQuery = string.Format(_("Are you sure you wish to overwrite '{0}'?"), strPath);
                    if (DialogResult.No == MessageBox.Show(strQuery, _("Overwrite VOXI"), MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                        DialogResult = DialogResult.None;
                }
            }
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BrowseVid));
            this.btnOK = new ButtonControl();
            this.btnCancel = new ButtonControl();
            this.m_lblCollar = new LabelControl();
            this.m_editLocation = new EditStringControl();
            this.m_panelBottom = new PanelControl();
            this.m_editNewName = new EditStringControl();
            this.m_lblNewName = new LabelControl();
            this.c_Explorer = new Explorer();
            this.m_panelBottom.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnOK
            // 
            resources.ApplyResources(this.btnOK, "btnOK");
            this.btnOK.BackColor = System.Drawing.SystemColors.Control;
            this.btnOK.MaximumSize = new System.Drawing.Size(1000, 23);
            this.btnOK.MinimumSize = new System.Drawing.Size(20, 23);
            this.btnOK.Name = "btnOK";
            this.btnOK.RealMaximumSize = new System.Drawing.Size(1000, 23);
            this.btnOK.RealMinimumSize = new System.Drawing.Size(20, 23);
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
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
            // 
            // m_lblCollar
            // 
            resources.ApplyResources(this.m_lblCollar, "m_lblCollar");
            this.m_lblCollar.Name = "m_lblCollar";
            // 
            // m_editLocation
            // 
            resources.ApplyResources(this.m_editLocation, "m_editLocation");
            this.m_editLocation.DefaultValue = "";
            this.m_editLocation.ErrorProviderBuddy = null;
            this.m_editLocation.Name = "m_editLocation";
            this.m_editLocation.ReadOnly = true;
            this.m_editLocation.Required = false;
            this.m_editLocation.UsePasswordChars = false;
            // 
            // m_panelBottom
            // 
            resources.ApplyResources(this.m_panelBottom, "m_panelBottom");
            this.m_panelBottom.Controls.Add(this.m_editNewName);
            this.m_panelBottom.Controls.Add(this.m_editLocation);
            this.m_panelBottom.Controls.Add(this.m_lblCollar);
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
            this.m_editNewName.UsePasswordChars = false;
            this.m_editNewName.TextChanged += new System.EventHandler(this.m_editNewName_TextChanged);
            // 
            // m_lblNewName
            // 
            resources.ApplyResources(this.m_lblNewName, "m_lblNewName");
            this.m_lblNewName.BuddyControl = this.m_editNewName;
            this.m_lblNewName.Name = "m_lblNewName";
            // 
            // c_Explorer
            // 
            resources.ApplyResources(this.c_Explorer, "c_Explorer");
            this.c_Explorer.DrillHoleFilter = false;
            this.c_Explorer.GeoDatabaseFilter = false;
            this.c_Explorer.MultiselectDisabled = false;
            this.c_Explorer.Name = "c_Explorer";
            this.c_Explorer.SelectedPath = "M:\\a\\build\\utils\\language";
            this.c_Explorer.ShowOnlyFileGeodatabases = false;
            this.c_Explorer.VoxelInversionDocumentFilter = true;
            this.c_Explorer.FileActivated += new ShellListCtrl.FileActivatedHandler(this.c_Explorer_FileActivated);
            this.c_Explorer.ItemSelected += new ShellListCtrl.ItemSelectedHandler(this.c_Explorer_ItemSelected);
            this.c_Explorer.FolderChanged += new ShellListCtrl.FolderChangedHandler(this.c_Explorer_FolderChanged);
            // 
            // BrowseVid
            // 
            this.AcceptButton = this.btnOK;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.Controls.Add(this.c_Explorer);
            this.Controls.Add(this.m_panelBottom);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Sizable;
            this.HelpButton = false;
            this.HelpTopicID = "voxi.VOXI_BROWSER";
            this.Name = "BrowseVid";
            this.ShowIcon = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
            this.m_panelBottom.ResumeLayout(false);
            this.m_panelBottom.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
