using System;

namespace Ixritra.GX.Controls.Helpers
{
    /// <summary>
    /// Drillhole project explorer and browser dialog.
    /// </summary>
    [TranslationAttribute("core", "GX/Controls")]
    internal class BrowseDHProject : BaseForm
    {
        private bool m_bAllowProjectCreation;
        private bool m_bInternalUpdate = false;

        private System.ComponentModel.IContainer components = null;
        private ButtonControl btnOK;
        private ButtonControl btnCancel;
        private LabelControl m_lblCollar;
        private EditStringControl m_editLocation;
        private PanelControl m_panelBottom;
        private EditStringControl m_editNewName;
        private LabelControl m_lblNewName;
        private Explorer c_Explorer;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="bAllowProjectCreation">If true then the user will be able to create new project by typing in a project name - the file will not be created on disk.</param>
        public BrowseDHProject(bool bAllowProjectCreation)
        {
            m_bAllowProjectCreation = bAllowProjectCreation;

            Font = new System.Drawing.Font("Tahoma", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            
            InitializeComponent();

            if (!DesignMode)
            {
                if (!m_bAllowProjectCreation)
                {
                    m_editNewName.Visible = false;
                    m_lblNewName.Visible = false;
                    m_editLocation.Width += m_editNewName.Right - m_editLocation.Right;
                }
                else
                {
                    m_editNewName.Enabled = true;
                }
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
            base.Dispose(disposing);
        }

        /// <summary>
        /// Provides a project name for the specified drillhole collar path (according to prescribed 2008 drillhole naming)
        /// </summary>
        /// <param name="strCollar">Absolute path to a drillhole collar geodatabase file name</param>
        /// <returns>The "name" of the drillhole project for explorer and display.</returns>
        public static string ProjectNameFromCollarLocation(string strCollar)
        {
            // check for project per GDB convention in the project name
            string strProject = System.IO.Path.GetFileNameWithoutExtension(strCollar);
            if (strProject.EndsWith("_collar", System.StringComparison.InvariantCultureIgnoreCase))
            {
                strProject = strProject.Substring(0, strProject.Length -  "_collar".Length);
            }

            return strProject;
        }

		/// <summary>
		/// Value indicating the selected drillhole project name.
		/// </summary>
		public string DHProjectName
        {
            get { return BrowseDHProject.ProjectNameFromCollarLocation(m_editLocation.strGetValue()); }
        }

		/// <summary>
		/// Gets or sets the value for the drillhole project browser for a absolute collar path specification.
		/// Resets the entire dialog - display path path, selection, etc.
		/// </summary>
		public string DHCollarLocation
        {
            get { return m_editLocation.strGetValue(); }
            set
            {
                m_editLocation.SetValue(value);
                string strPath = value;
                if (String.IsNullOrEmpty(value))
                {
                    strPath = System.IO.Directory.GetCurrentDirectory();
                }

                try
                {
                    string strNewPath;
                    if (System.IO.Directory.Exists(strPath))
                    {
                        strNewPath = strPath;
                    }
                    else
                    {
                        strNewPath = System.IO.Path.GetDirectoryName(strPath);
                    }

                    if (!String.IsNullOrEmpty(strNewPath) && !strNewPath.EndsWith(System.IO.Path.DirectorySeparatorChar.ToString()))
                    {
                        strNewPath += System.IO.Path.DirectorySeparatorChar;
                    }
                    c_Explorer.SelectedPath = strNewPath;

                    if (!m_bInternalUpdate)
                    {
                        // Assume there is no Geodatabase by that name at the current location - 
                        if (m_bAllowProjectCreation)
                        {
                            if (strNewPath != strPath)
                            {
                                m_editNewName.SetValue(ProjectNameFromCollarLocation(strPath));
                            }

                            m_editNewName.Enabled = true;
                        }
                    }
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Resets the dialog to work accordiing to the specified default path.
        /// </summary>
        /// <param name="strPath"></param>
        public void Reset(string strPath)
        {
            if (!m_bAllowProjectCreation)
            {
                btnOK.Enabled = false;
                DHCollarLocation = strPath;
            }
            else
            {
                string str = strPath;
                if (!String.IsNullOrEmpty(str))
                {
                    if (System.IO.Directory.Exists(str))
                    {
                        m_editNewName.Enabled = true;
                        string name = m_editNewName.strGetValue();
                        if (String.IsNullOrEmpty(name))
                        {
                            btnOK.Enabled = false;
                        }
                        else
                        {
                            btnOK.Enabled = true;
                        }
                        string gdbLocation = System.IO.Path.Combine(str, String.Format("{0}_Collar.gdb", name));                        
                        m_bInternalUpdate = true;
                        DHCollarLocation = gdbLocation;            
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

        private void m_editNewName_TextChanged(object sender, EventArgs e)
        {
            if (!m_bInternalUpdate)
            {
                m_bInternalUpdate = true;
                Reset(c_Explorer.SelectedPath);
                m_bInternalUpdate = false;
            }
        }


        private void c_Explorer_FileActivated(string strName, string strPath)
        {
            if (strPath.EndsWith("_collar.gdb", System.StringComparison.InvariantCultureIgnoreCase))
            {
                DHCollarLocation = strPath;
                DialogResult = System.Windows.Forms.DialogResult.OK;
            }
        }

        private void c_Explorer_FolderChanged(string strName, string strPath, bool bIsDesktop)
        {
            Reset(strPath);
        }


        private void c_Explorer_ItemSelected(string strName, string strPath, bool bDirectory)
        {
            if (!bDirectory && strPath.EndsWith("_collar.gdb", System.StringComparison.InvariantCultureIgnoreCase))
            {
                DHCollarLocation = strPath;
                btnOK.Enabled = true;
            }
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BrowseDHProject));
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
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Name = "btnOK";
            this.btnOK.RealMaximumSize = new System.Drawing.Size(1000, 23);
            this.btnOK.RealMinimumSize = new System.Drawing.Size(20, 23);
            this.btnOK.UseVisualStyleBackColor = true;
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
            this.c_Explorer.DrillHoleFilter = true;
            this.c_Explorer.GeoDatabaseFilter = false;
            this.c_Explorer.MultiselectDisabled = false;
            this.c_Explorer.Name = "c_Explorer";
            this.c_Explorer.SelectedPath = "";
            this.c_Explorer.ShowOnlyFileGeodatabases = false;
            this.c_Explorer.FileActivated += new Ixritra.MFC.WrappedControls.ShellListCtrl.FileActivatedHandler(this.c_Explorer_FileActivated);
            this.c_Explorer.ItemSelected += new Ixritra.MFC.WrappedControls.ShellListCtrl.ItemSelectedHandler(this.c_Explorer_ItemSelected);
            this.c_Explorer.FolderChanged += new Ixritra.MFC.WrappedControls.ShellListCtrl.FolderChangedHandler(this.c_Explorer_FolderChanged);
            // 
            // BrowseDHProject
            // 
            this.AcceptButton = this.btnOK;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.Controls.Add(this.c_Explorer);
            this.Controls.Add(this.m_panelBottom);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Sizable;
            this.HelpTopicID = "geogxnet.Drillhole_Browser";
            this.Name = "BrowseDHProject";
            this.ShowIcon = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
            this.m_panelBottom.ResumeLayout(false);
            this.m_panelBottom.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
