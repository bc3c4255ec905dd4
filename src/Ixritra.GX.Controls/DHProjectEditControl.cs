/*
 * Lets the user pick or type a target drill hole project, keeping the full collar database path in
 * the text box's Tag while the box shows only the project name. A path comes in through
 * DHCollarLocation, which SetCurrentValue and the browse dialog also use, or through typing, which
 * rebuilds the path next to the previous one. Every path change raises DHProjectChanged.
 * m_bInternalUpdate is set around programmatic text writes so the TextChanged handler does not
 * turn them back into a path. bIsValid checks the path against Required and, for open controls,
 * whether it exists on disk.
 */
using System;
using Ixritra.GX;
using System.IO;
using System.Drawing;
using System.Windows.Forms;
using Ixritra.GX.Controls.Design;
using Ixritra.GX.Controls.Helpers;

namespace Ixritra.GX.Controls
{
    /// <summary>
    /// Control that allows to enter and validate a Ixritra target drill hole project
    /// </summary>
    [Translation("core", "GX/Controls")]
    [System.Drawing.ToolboxBitmap(typeof(DHProjectEditControl), "DHProjectEditControl.bmp"), System.ComponentModel.ToolboxItem(true)]
    [System.ComponentModel.Designer(typeof(DesignContainerControlDesigner))]
    public partial class DHProjectEditControl : BaseControl, IRequiredControl, IDesignContainerControl, IStringControl, IIniParameterControl
    {
        /// <summary>
        /// True only while DHCollarLocation writes the text box, so m_tbProjectName_TextChanged
        /// ignores that write instead of rebuilding the path from it.
        /// </summary>
        private bool m_bInternalUpdate;
        private System.Windows.Forms.TextBox m_tbProjectName;
        private ButtonControl btnBrowse;
        private string m_strOverwriteFile = "";

        /// <summary>
        /// 
        /// </summary>
        public DHProjectEditControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DHProjectEditControl));
            this.m_tbProjectName = new System.Windows.Forms.TextBox();
            this.btnBrowse = new ButtonControl();
            this.SuspendLayout();
            // 
            // m_tbProjectName
            // 
            resources.ApplyResources(this.m_tbProjectName, "m_tbProjectName");
            this.m_tbProjectName.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Append;
            this.m_tbProjectName.MinimumSize = new System.Drawing.Size(50, 21);
            this.m_tbProjectName.Name = "m_tbProjectName";
            this.m_tbProjectName.TextChanged += new System.EventHandler(this.m_tbProjectName_TextChanged);
            this.m_tbProjectName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.m_tbProjectName_KeyPress);
            // 
            // btnBrowse
            // 
            this.btnBrowse.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.btnBrowse, "btnBrowse");
            this.btnBrowse.MaximumSize = new System.Drawing.Size(30, 21);
            this.btnBrowse.MinimumSize = new System.Drawing.Size(21, 21);
            this.btnBrowse.Name = "btnBrowse";
            this.btnBrowse.RealMaximumSize = new System.Drawing.Size(30, 21);
            this.btnBrowse.RealMinimumSize = new System.Drawing.Size(21, 21);
            this.btnBrowse.UseCompatibleTextRendering = true;
            this.btnBrowse.UseVisualStyleBackColor = true;
            this.btnBrowse.Click += new System.EventHandler(this.btnBrowse_Click);
            // 
            // DHProjectEditControl
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.btnBrowse);
            this.Controls.Add(this.m_tbProjectName);
            this.Name = "DHProjectEditControl";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #region IDesignContainerControl Members

        /// <summary>
        /// CollarLocation use to set or get the DH Project textbox control
        /// </summary>
        [System.ComponentModel.Description("Gets or sets the value for the DH Project's Collar database")]
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.Category("GX_Parameters")]
        public String DHCollarLocation
        {
            get
            {
                // The full path lives in the text box Tag; a missing Tag reads as an empty string,
                // which bValidate treats as no project chosen.
                return m_tbProjectName.Tag != null ? m_tbProjectName.Tag as string : "";
            }
            set
            {
                m_tbProjectName.Tag = value;

                // Guarded so the TextChanged handler does not rebuild the path and call this
                // setter again.
                m_bInternalUpdate = true;
                m_tbProjectName.Text = Helpers.BrowseDHProject.ProjectNameFromCollarLocation(value);
                m_bInternalUpdate = false;

                // Raised on every set, even when the value is unchanged; typing, browsing and
                // SetCurrentValue all come through here.
                if (DHProjectChanged != null)
                    DHProjectChanged(this, new EventArgs());
            }
        }
        /// <summary>
        /// Title to be used when launching a query to browse for a drill whole project
        /// </summary>
        [System.ComponentModel.Description("The title of the browse dialog launched using the browse button.")]
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.Localizable(true)]
        [System.ComponentModel.Category("GX_Parameters")]
        public String BrowseQuery
        {
            get
            {
                // An unset or empty title falls back to the translated default.
                return string.IsNullOrEmpty(m_strTitle) ? @_("Open Target Drill Hole Project") : m_strTitle;
            }
            set
            {
                m_strTitle = value;
            }
        }
        private string m_strTitle = string.Empty;

        /// <summary>
        /// Gets or sets the required state of the control
        /// </summary>
        [System.ComponentModel.Description("If true, then the control may not be left blank.")]
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.Category("GX_Parameters")]
        [System.ComponentModel.DefaultValue(true)]
        public bool Required
        {
            get { return m_bRequired; }
            set
            {
                m_bRequired = value;
                // Raised on every assignment, whether or not the value changed.
                if (RequiredChanged != null)
                    RequiredChanged(this, new EventArgs());
            }
        }
        bool m_bRequired = true;

        /// <summary>
        /// If this control is an open or a save control
        /// </summary>
        [System.ComponentModel.Description("Gets or sets if the control should be used to open or to save file(s).")]
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.Category("GX_Parameters")]
        [System.ComponentModel.DefaultValue(FileOpenSaveEnum.Open)]
        public FileOpenSaveEnum FileOpenSave
        {
            get { return m_bOpenFile == true ? FileOpenSaveEnum.Open : FileOpenSaveEnum.Save; }
            // Only Open keeps the existence check in bValidate; any other value makes this a save
            // control.
            set { m_bOpenFile = (value == FileOpenSaveEnum.Open); }
        }

        private bool m_bOpenFile = true;

        #endregion IDesignContainerControl Members

        /// <summary>
        /// Returns true if control valid
        /// </summary>
        /// <param name="strError">gives information when control is not valid</param>
        /// <returns>true if the control is valid</returns>
        internal override bool bIsValid(ref string strError)
        {
            string strFileName = "";
            // The control's own checks run first, so their message is returned before any base
            // class check runs.
            if (!bValidate(ref strFileName, ref strError))
                return false;

            return base.bIsValid(ref strError);
        }


        /// <summary>
        /// An empty location fails only when the control is required; an open control also needs
        /// the collar database to exist.
        /// </summary>
        private bool bValidate(ref string strPath, ref string strError)
        {
            strError = "";
            strPath = DHCollarLocation;
            // An empty path fails only when the control is required; an optional empty control is
            // valid.
            if (strPath.Length == 0)
            {
                if (m_bRequired)
                {
                    strError = _("A drill hole project is required.");
                    return false;
                }
                return true;
            }
            // Open controls need the path to exist as a file or a directory; save controls accept
            // any non-empty path.
            if (m_bOpenFile && !File.Exists(strPath) && !Directory.Exists(strPath))
            {
                strError = String.Format(_("A drill hole project does not exist at \"{0}\"."), strPath);
                return false;
            }
            return true;
        }

        private void btnBrowse_Click(object sender, System.EventArgs e)
        {
            // The dialog constructor receives true for a save control and false for an open one.
            using (BrowseDHProject dlg = new BrowseDHProject(!m_bOpenFile))
            {
                dlg.DHCollarLocation = DHCollarLocation;
                dlg.Text = BrowseQuery;
                // Only OK copies the chosen path back, which updates the shown name and raises
                // DHProjectChanged; Cancel leaves the value untouched.
                if (dlg.ShowDialog(this.ParentForm) == DialogResult.OK)
                {
                    DHCollarLocation = dlg.DHCollarLocation;
                }
            }
        }

        #region IStringControl Members

        /// <summary>
        /// Gets the current value
        /// </summary>
        /// <returns></returns>
        public string CurrentValue()
        {
            return DHCollarLocation;
        }

        /// <summary>
        /// Sets the current value
        /// </summary>
        /// <param name="newValue"></param>
        public void SetCurrentValue(string newValue)
        {
            DHCollarLocation = newValue;
        }

        #endregion

        #region IDesignContainerControl Members


        public System.Windows.Forms.Control SnapControl
        {
            // The designer uses this inner text box to place the baseline snap line.
            get { return m_tbProjectName; }
        }

        #endregion

        #region IDesignContainerControl Members

        /// <summary>
        /// Fires when the control changes states between required and not required
        /// </summary>
        public event System.EventHandler RequiredChanged;

        #endregion

        /// <summary>
        /// Raised whenever of the drill holde project has changed
        /// </summary>
        public event EventHandler DHProjectChanged;

        private void m_tbProjectName_TextChanged(object sender, EventArgs e)
        {
            if (!m_bInternalUpdate)
            {
                // change the collar name
                string strNewName = string.Empty;
                // With an existing path, the new collar file goes in the same folder, e.g. Tag
                // C:\data\Old_Collar.gdb and typed text New give C:\data\New_Collar.gdb.
                if (m_tbProjectName.Tag != null && !string.IsNullOrEmpty(m_tbProjectName.Tag as string))
                {
                    strNewName = Path.Combine(Path.GetDirectoryName(m_tbProjectName.Tag as string), string.Format(Helpers.TranslateUserControl._n("{0}_Collar.gdb"), m_tbProjectName.Text.Trim()));
                }
                else
                {
                    // Without a previous path, the result is a bare file name such as
                    // New_Collar.gdb, with no folder.
                    strNewName = string.Format(Helpers.TranslateUserControl._n("{0}_Collar.gdb"), m_tbProjectName.Text.Trim());
                }

                // Goes through the property so the Tag, the shown name and the DHProjectChanged
                // event stay in step.
                this.DHCollarLocation = strNewName;
            }
        }

        private void m_tbProjectName_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Backspace must return early, because on Windows Path.GetInvalidFileNameChars
            // includes control characters like this one and the loop below would block it.
            if (e.KeyChar == (char)8)
                return;

            // Spaces are swallowed, so typed project names never contain one.
            if (e.KeyChar == (char)' ')
            {
                e.Handled = true;
                return;
            }
            // Any other key that is not allowed in a file name is rejected by marking the event
            // handled.
            char[] aInvalidChars = Path.GetInvalidFileNameChars();
            foreach (char c in aInvalidChars)
            {
                if (e.KeyChar == c)
                {
                    e.Handled = true;
                    break;
                }
            }
        }

        /// <summary>
        /// Explicit implementation that forwards to the control's own Name.
        /// </summary>
        string IIniParameterControl.Name
        {
            get
            {
                return this.Name;
            }
            set
            {
                this.Name = value;
            }
        }
    }
}
