using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing;
using System.Drawing.Design;
using System.Drawing.Text;
using System.IO;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Ixritra.GX.Controls.Helpers;

namespace Ixritra.GX.Controls
{
    /// <summary>
    /// Control for editing file names
    /// </summary>
    [ToolboxItem(true)]
    [Designer(typeof(Ixritra.GX.Controls.Design.DesignContainerControlDesigner))]
    [Translation("core", "GX/Controls")]
    [ToolboxBitmap(typeof(Ixritra.GX.Controls.FileEditControl), "FileEditControl.bmp")]
    public class FileEditControl : Ixritra.GX.Controls.BaseControl, IRequiredControl, IDesignContainerControl, IStringControl, IIniParameterControl
    {
        private Ixritra.GX.Controls.Helpers.FileFilters[] m_eFilters;

        #region IDesignContainerControl Members

        /// <summary>
        /// Gets or sets if the control should be used to open or to save file(s).
        /// </summary>
        [Browsable(true)]
        [DefaultValue(FileOpenSaveEnum.Open)]
        [Category("GX_Parameters")]
        [Description("Gets or sets if the control should be used to open or to save file(s).")]
        public FileOpenSaveEnum FileOpenSave
        {
            get
            {
                if (!m_bOpenFile)
                    return FileOpenSaveEnum.Save;

                return FileOpenSaveEnum.Open;
            }
            set
            {
                m_bOpenFile = (value == FileOpenSaveEnum.Open);
            }
        }

        /// <summary>
        /// Determines whether the file must be writeable (applies only if 
        /// the file exists).
        /// </summary>
        [Category("GX_Parameters")]
        [Browsable(true)]
        [Description("Determines whether the file must be writeable (applies only if the file exists).")]
        [DefaultValue(FileMustBeWriteableEnum.No)]
        public FileMustBeWriteableEnum FileMustBeWriteable
        {
            get
            {
                return m_FileMustBeWriteable;
            }
            set
            {
                m_FileMustBeWriteable = value;
            }
        }

        /// <summary>
        /// Determines whether this control should prompt to overwrite a file
        /// during validation that has already been selected. No has no affect
        /// if the FileOpenSave is set to Open.
        /// </summary>
        [Category("GX_Parameters")]
        [Description("Whether to display the overwrite prompt during validation, when FileOpenSave=Save.")]
        [DefaultValue(DisplayOverwritePromptDuringValidationEnum.Yes)]
        [Browsable(true)]
        public DisplayOverwritePromptDuringValidationEnum DisplayOverwritePromptgDuringValidation
        {
            get
            {
                return this.displayOverwritePromptDuringValidation;
            }
            set
            {
                this.displayOverwritePromptDuringValidation = value;
            }
        }
        public event EventHandler OnFileBrowse;
        /// <summary>
        /// Gets or sets the default value.TextBox text.  If the 'Required' is 'true', then this
        /// must be a list value.
        /// </summary>
        [Category("GX_Parameters")]
        [Browsable(false)]
        [Description("Sets the default value. If 'Required' is 'true', then this must be a list value.")]
        [DefaultValue("")]
        public string DefaultValue
        {
            get
            {
                return m_tbFileName.Text;
            }
            set
            {
                if (!string.Equals(this.m_tbFileName.Text, value))
                {
                    this.m_tbFileName.Text = value;
                    this.m_cmbFileName.Text = value;
                }
            }
        }

        /// <summary>
        /// If true, then the control may not be left blank.
        /// </summary>
        [Category("GX_Parameters")]
        [Browsable(true)]
        [Description("If true, then the control may not be left blank.")]
        [DefaultValue(true)]
        public bool Required
        {
            get
            {
                return m_bRequired;
            }
            set
            {
                m_bRequired = value;

                //set trigger
                if (RequiredChanged != null)
                    RequiredChanged(this, new EventArgs());

            }
        }
        /// <summary>
        /// If true, then allows multiple file selection.
        /// </summary>
        [Browsable(true)]
        [Description("If true, then allows multiple file selection. The file path returned is in Ixritra multiple file format (\"|\" delimited with optional qualifiers). Ignored for Save.")]
        [Category("GX_Parameters")]
        [DefaultValue(false)]
        public bool MultipleFiles
        {
            get
            {
                return m_bMulti;
            }
            set
            {
                m_bMulti = value;
            }
        }

        /// <summary>
        /// Gets or sets the title of the browse dialog launched using the browse button.  
        /// </summary>
        [Browsable(true)]
        [Description("Gets or sets the title of the browse dialog launched using the browse button.")]
        [Category("GX_Parameters")]
        [DefaultValue("Select file(s)")]
        [Localizable(true)]
        public string BrowseQuery
        {
            get
            {
                if (string.IsNullOrEmpty(m_strTitle))
                    return _("Select File(s)");

                return m_strTitle;
            }
            set
            {
                m_strTitle = value;
            }
        }

        /// <summary>
        /// Gets or sets the array of FileFilters.  Determines the contents of the "Save as file type" 
        /// or "Files of type" dropdown in the FileDialog.
        /// </summary>
        [Category("GX_Parameters")]
        [Browsable(true)]
        [Description("Gets or sets the file filters to use, which determines the choices that appear in the \"Save as file type\" or \"Files of type\" dropdown in the file dialog.")]
        public Ixritra.GX.Controls.Helpers.FileFilters[] Filters
        {
            get
            {
                return m_eFilters;
            }
            set
            {
                Init(value);
            }
        }

        /// <summary>
        /// Whether to use the combobox
        /// </summary>
        [Category("GX_Parameters")]
        [Browsable(true)]
        [Description("Whether to use the combobox")]
        [DefaultValue(UseComboboxEnum.Yes)]
        public UseComboboxEnum UseCombobox
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the Browse list items.
        /// </summary>
        public SortedList<string, string> BrowseListItems
        {
            get
            {
                if (this.m_List != null)
                    return new SortedList<string, string>(this.m_List);

                return null;
            }
            set
            {
                this.m_cmbFileName.Items.Clear();

                if (value == null)
                {
                    this.m_List = null;
                }
                else
                {
                    this.m_List = new SortedList<string, string>(value);
                    FillComboWithItems();
                }

            }
        }

        /// <summary>
        /// Gets the width of drop down control for the browse list
        /// </summary>
        public int BrowseListWidth
        {
            get
            {
                return m_cmbFileName.DropDownWidth;
            }
        }

        /// <summary>
        /// Ensures the returned file name has the desired extension.
        /// </summary>
        [Category("GX_Parameters")]
        [Browsable(true)]
        [Description("Ensures the returned file name has the desired extension.")]
        public string RequiredFileExtension
        {
            get
            {
                return m_strRequiredExtension;
            }
            set
            {
                m_strRequiredExtension = value;
                if (!string.IsNullOrEmpty(value))
                {
                    m_strRequiredExtension = m_strRequiredExtension.Trim().ToLower();

                    if (m_strRequiredExtension.StartsWith("."))
                        m_strRequiredExtension = m_strRequiredExtension.Substring(1); // remove the period
                }
            }
        }
        public event EventHandler RequiredChanged;
        public event EventHandler TextBoxLeave;
        #endregion

        #region IOchmEditControl Members

        /// <summary>
        /// Set the file name for the edit box.
        /// </summary>
        /// <param name="strPath">Path to set the control to.</param>
        public void SetFilePath(string strPath)
        {
            // Is the path empty?
            if (strPath.Length == 0)
            {
                m_cmbFileName.Text = "";
                m_tbFileName.Text = "";
                m_cmbFileName.SelectedIndex = -1;
                m_strVolume = "";
                m_strDirectory = "";
            }
            else
            {
                string strFiles = "";
                Regex rgGeoFile = new Regex(@"geo_XXX[0-9]+");

                DefaultTextReplace(ref strPath);
                SplitPath(strPath, out m_strVolume, out m_strDirectory, out strFiles);

                IsPacked = rgGeoFile.IsMatch(m_strVolume);

                if (IsPacked)
                {
                    // Packed volumes don't use the listbox
                    m_tbFileName.Show();
                    m_tbFileName.Enabled = true;
                    m_tbFileName.ReadOnly = true;
                    m_cmbFileName.Hide();
                    m_cmbFileName.Enabled = false;
                    m_cmbFileName.SelectedIndex = -1;
                    m_btnBrowse.Enabled = false;

                    m_tbFileName.Text = strFiles;
                    this.m_List = null;

                    this.DoValidation = false;
                }
                else
                {
                    if (this.m_List == null)
                    {
                        m_tbFileName.Show();
                        m_tbFileName.Enabled = true;
                        m_tbFileName.ReadOnly = false;
                        m_cmbFileName.Hide();
                        m_cmbFileName.Enabled = false;
                        m_btnBrowse.Enabled = true;
                        m_tbFileName.Text = strFiles;
                    }
                    else
                    {
                        m_tbFileName.Hide();
                        m_tbFileName.Enabled = false;
                        m_tbFileName.ReadOnly = false;
                        m_cmbFileName.Show();
                        m_cmbFileName.Enabled = true;
                        m_btnBrowse.Enabled = true;
                        m_cmbFileName.Text = strFiles;
                    }
                }
            }
        }


        /// <summary>
        /// Set the Default Filename for the edit control.
        /// </summary>
        /// <param name="strPath">Path to set the control to.</param>
        public void SetDefaultFilePath(string strPath)
        {
            m_strDefault = strPath;
        }


        /// <summary>
        /// Set the Directory for the edit box.
        /// </summary>
        /// <param name="strDir">Path to set the control to.</param>
        public void SetFileDirectory(string strDir)
        {
            m_strDirectory = strDir;
        }

        /// <summary>
        ///  Gets the full path name for the edit box without the last filename. 
        ///  The path field will NOT contain the EDIT box name.
        ///  e.g. d:\xxx\   
        ///  <returns>Full path name without the file name.</returns>
        /// </summary>
        public string strFilePath()
        {
            string strTemp = "";
            string strError = "";
            bValidate(ref strTemp, ref strError, false, false);
            return Ixritra.GX.Controls.Helpers.FileUtil.GetRelativePath(strTemp);
        }

        public string strFullFilePath()
        {
            string strTemp = "";
            string strError = "";
            bValidate(ref strTemp, ref strError, false, false);
            return strTemp;
        }

        /// <summary>
        /// Gets the full path name for the edit box without the last filename. 
        /// The path field will NOT contain the EDIT box name.
        /// e.g. d:\xxx\   
        /// <param name="updateControl">Update the control's stored filename</param>
        /// <returns>Full path name without the file name.</returns>
        /// </summary>
        public string strFilePath(bool updateControl)
        {
            string strTemp = "";
            string strError = "";
            bValidate(ref strTemp, ref strError, false, updateControl);
            return Ixritra.GX.Controls.Helpers.FileUtil.GetRelativePath(strTemp);
        }


        /// <summary>
        ///  Gets the full path name for the edit box without the last filename. 
        ///  The path field will NOT contain the EDIT box name.
        ///  e.g. d:\xxx\   
        /// </summary>
        /// <param name="strPath"></param>
        public void GetFilePath(ref string strPath)
        {
            strPath = strFilePath();
        }


        /// <summary>
        ///   Gets the full path name for the edit box with the last filename. 
        ///   e.g. d:\xxx\xxx.xxx   
        /// </summary>
        /// <param name="strFullPath"></param>
        public void GetFullFilePath(ref string strFullPath)
        {
            string strTemp = "";
            string strError = "";
            bValidate(ref strTemp, ref strError, false, false);

            GeoEngine.Core.GXNet.CSYS.IAbsoluteFileName(strTemp, ref strFullPath);
        }

        #endregion

        #region IEditControl Members

        /// <summary>
        /// Get this control's text.
        /// </summary>
        /// <param name="strText">Control's text</param>
        public void GetText(ref string strText)
        {
            strText = (this.m_List == null) ? m_tbFileName.Text : m_cmbFileName.Text;
        }

        public void SetFileFiltersAndBrowseList(Ixritra.GX.Controls.Helpers.FileFilters[] eFilt, SortedList<string, string> fileList, int dropDownWidth)
        {
            if (eFilt.Length > 0)
                this.m_eFilters = eFilt;
            else
                this.m_eFilters = new Helpers.FileFilters[] { Helpers.FileFilters.NONE };

            m_bDATs = (m_eFilters[0] == Ixritra.GX.Controls.Helpers.FileFilters.GridFilters ||
            m_eFilters[0] == Ixritra.GX.Controls.Helpers.FileFilters.ImageFilters ||
            m_eFilters[0] == Ixritra.GX.Controls.Helpers.FileFilters.GridAndImageFilters);

            m_tbFileName.Show();
            m_tbFileName.Enabled = true;

            m_cmbFileName.Hide();
            m_cmbFileName.Enabled = false;

            if (m_bDATs)
            {
                FillBrowseLST(Ixritra.GX.Controls.Helpers.FileFilters.GRD, fileList);
            }
            else
            {
                FillBrowseLST(m_eFilters[0], fileList);
            }

            if (dropDownWidth > 0)
            {
                m_cmbFileName.DropDownWidth = dropDownWidth;
            }
        }

        #endregion

        /// <summary>
        /// Determines whether the file existance checks should be run during validation.
        /// </summary>
        [Category("GX_Parameters")]
        [Browsable(true)]
        [Description("Determines whether the file existance checks should be run during validation for this control.")]
        [DefaultValue(FileMustExistEnum.Default)]
        public FileMustExistEnum FileMustExist
        {
            get
            {
                return m_FileMustExist;
            }
            set
            {
                m_FileMustExist = value;
            }
        }
        #region BaseControl Members

        /// <summary>
        /// Is this control valid.
        /// </summary>
        /// <param name="strError">Error string if false.</param>
        /// <returns>True if this control is valid, false otherwise.</returns>
        internal override bool bIsValid(ref string strError)
        {
            string tempPath = "";
            // Do the default validation
            bool bValid = bValidate(ref tempPath, ref strError, true);

            if (strError.Equals(_("A list box item is required")))
            {
                strError = _("A file name is required");
            }

            return bValid && base.bIsValid(ref strError);
        }

        #endregion

        #region FileEdit Control event code

        /// <summary>
        /// Browse interactively for a file.
        /// </summary>
        /// <returns>True if the browse was valid, false otherwise.</returns>
        public virtual bool Browse()
        {
            string strReturnPath = "";

            // Do the browse
            if (!OnBrowseForFile(ref strReturnPath))
            {
                return false;
            }
            string strFiles = "";

            string oldVolume = m_strVolume, oldDir = m_strDirectory;

            // Split the browsed path and don't let the strFiles contain the volume or dir
            SplitPath(strReturnPath, out m_strVolume, out m_strDirectory, out strFiles);

            // Did anything change?
            bool bPathsChanged = !string.Equals(oldVolume, m_strVolume, StringComparison.OrdinalIgnoreCase)
                || !string.Equals(oldDir, m_strDirectory, StringComparison.OrdinalIgnoreCase);
            bool bTextChanged;

            if (this.m_bOpenFile)
            {

                strFiles = strFiles.Trim();
                if (strFiles.EndsWith(")"))
                {
                    int lastOpen = strFiles.LastIndexOf('(');
                    if (lastOpen != -1)
                    {
                        string qualifiers = strFiles.Substring(lastOpen);
                        string list = strFiles.Substring(0, lastOpen).Replace(";", "|");
                        strFiles = list + qualifiers;
                    }
                    else
                    {
                        strFiles = strFiles.Replace(";", "|");
                    }
                }
                else
                {
                    strFiles = strFiles.Replace(";", "|");
                }

                if (m_List != null)
                {
                    this.textIsChanging = true;
                    bTextChanged = !string.Equals(m_cmbFileName.Text, strFiles);
                    m_cmbFileName.Text = strFiles;
                    this.textIsChanging = false;
                }
                else
                {
                    bTextChanged = !string.Equals(m_tbFileName.Text, strFiles);
                    m_tbFileName.Text = strFiles;
                }
            }
            else
            {
                SplitPath(strReturnPath, out m_strVolume, out m_strDirectory, out strFiles);

                if (m_List != null)
                {
                    this.textIsChanging = true;
                    bTextChanged = !string.Equals(m_cmbFileName.Text, strFiles);
                    m_cmbFileName.Text = strFiles;
                    this.textIsChanging = false;
                }
                else
                {
                    bTextChanged = !string.Equals(m_tbFileName.Text, strFiles);
                    m_tbFileName.Text = strFiles;
                }

                m_strOverwriteFile = strFiles;
            }

            // trigger changed event when selection changes
            if (bPathsChanged || bTextChanged)
            {
                if (this.TextChanged != null)
                {
                    this.TextChanged(this, EventArgs.Empty);
                }
                else if (FileTextChanged != null)
                {
                    FileTextChanged(this, EventArgs.Empty);
                }
            }
            return true;
        }

        public string CurrentValue()
        {
            return this.strFilePath();
        }

        public void SetCurrentValue(string newValue)
        {
            this.SetFilePath(newValue);
        }

        /// <summary>
        /// Checks that the selected file is not locked by another process.
        /// </summary>
        /// <param name="bValid">Current validation state.</param>
        /// <param name="strINIError">Accumulated error string.</param>
        /// <param name="bUseErrorProvider">Whether to report the error in the error provider.</param>
        /// <param name="errorProvider">Error provider to use.</param>
        /// <returns>False if the file is locked, otherwise the given state.</returns>
        public bool bValidateThatFileIsNotLocked(bool bValid, ref string strINIError, bool bUseErrorProvider, GeoErrorProvider errorProvider)
        {
            System.IO.FileStream stream = null;
            string strPath = strFilePath();
            try
            {
                if (System.IO.File.Exists(strPath))
                {
                    stream = System.IO.File.Open(strPath, System.IO.FileMode.Open);
                }
            }
            catch
            {
                bValid = false;
                string strError = _("This file is already being used by another process.");
                if (bUseErrorProvider)
                {
                    errorProvider.SetError(this, strError);
                }
                strINIError = strINIError + FormatINIErrorString(strError);
            }
            finally
            {
                if (stream != null)
                {
                    stream.Close();
                }
            }
            return bValid;
        }

        /// <summary>
        /// Launches the open or save file dialog.
        /// </summary>
        /// <param name="strReturnPath">Selected path.</param>
        /// <returns>True if the user selected a file, false otherwise.</returns>
        protected virtual bool OnBrowseForFile(ref string strReturnPath)
        {
            if (m_bOpenFile)
            {
                return OpenFileDialog(out strReturnPath);
            }
            return SaveFileDialog(out strReturnPath);
        }

        #endregion
        /// <summary>
        /// Volume part of the file path, including trailing ":" or "/", not applicable
        /// if the path is relative.
        /// </summary>
        private string m_strVolume = string.Empty;

        /// <summary>
        /// Directory part of the file path, including leading and trailing "/" where
        /// appropriate.
        /// </summary>
        private string m_strDirectory = string.Empty;

        /// <summary>
        /// Qualifiers
        /// </summary>
        private string m_strQualifiers = string.Empty;

        /// <summary>
        /// Title for the query
        /// </summary>
        private string m_strTitle = string.Empty;

        /// <summary>
        /// Query for a new file.
        /// </summary>
        private bool m_bOpenFile = true;

        /// <summary>
        /// Query for a new file or a existing on
        /// </summary>
        private FileMustExistEnum m_FileMustExist = FileMustExistEnum.Default;

        /// <summary>
        /// whether file must be writable
        /// </summary>
        private FileMustBeWriteableEnum m_FileMustBeWriteable;

        // Whether the file is a grid
        private bool m_bDATs;

        /// <summary>
        /// Whether we should allow a browse for multiple files.
        /// </summary>
        private bool m_bMulti;

        /// <summary>
        /// The list to display in the combo list box
        /// </summary>
        SortedList<string, string> m_List;

        /// <summary>
        /// Copy of the designated file filter.
        /// </summary>
        private Ixritra.GX.Controls.Helpers.FileFilters m_eFileFilter;

        /// <summary>
        /// This is the text of the file that we overwrite when we select
        /// a new file but choose not to overwrite.
        /// </summary>
        private string m_strOverwriteFile = "";

        /// <summary>
        /// whether to display the overwrite prompt during validation, when FileOpenSave=Save
        /// </summary>
        private DisplayOverwritePromptDuringValidationEnum displayOverwritePromptDuringValidation = DisplayOverwritePromptDuringValidationEnum.Yes;

        /// <summary>
        /// whether this control is requited
        /// </summary>
        private bool m_bRequired = true;

        /// <summary>
        /// Default string
        /// </summary>
        private string m_strDefault = string.Empty;

        /// <summary>
        /// Required extension
        /// </summary>
        private string m_strRequiredExtension = string.Empty;

        bool textIsChanging;

        /// <summary>
        /// Initializes a new instance of this class.
        /// </summary>
        public FileEditControl()
        {
            InitializeComponent();

            Helpers.FileFilters[] fileFilters = { Helpers.FileFilters.NONE };
            Init(fileFilters);

            m_tbFileName.TextChanged += new EventHandler(OnTextChanged);
            m_tbFileName.Leave += new EventHandler(OnTextBoxLeave);

            m_cmbFileName.TextChanged += new EventHandler(OnTextChanged);
            m_cmbFileName.Leave += new EventHandler(OnTextBoxLeave);
        }

        /// <summary>
        /// Is the file a packed geo_XXX volume
        /// </summary>
        public bool IsPacked { get; private set; }

        #region Control Functions

        /// <summary>
        /// Initializes the object with attributes that define it's behaviour.
        /// </summary>
        /// <param name="eFilt">FileFilters array.</param>
        private void Init(Ixritra.GX.Controls.Helpers.FileFilters[] eFilt)
        {
            if (eFilt.Length > 0)
                m_eFilters = eFilt;
            else
                m_eFilters = new Helpers.FileFilters[] { Helpers.FileFilters.NONE };

            // Save off the eFilt
            if (!this.DesignMode)
            {
                m_bDATs = (m_eFilters[0] == Ixritra.GX.Controls.Helpers.FileFilters.GridFilters ||
                m_eFilters[0] == Ixritra.GX.Controls.Helpers.FileFilters.ImageFilters ||
                m_eFilters[0] == Ixritra.GX.Controls.Helpers.FileFilters.GridAndImageFilters);

                m_tbFileName.Show();
                m_tbFileName.Enabled = true;

                m_cmbFileName.Hide();
                m_cmbFileName.Enabled = false;

                m_List = null;

                if (this.UseCombobox == UseComboboxEnum.Yes)
                {
                    if (m_bDATs)
                    {
                        FillBrowseLST(Ixritra.GX.Controls.Helpers.FileFilters.GRD, null);
                    }
                    else
                    {
                        FillBrowseLST(m_eFilters[0], null);
                    }
                }
            }
        }

        /// <summary>
        /// The main validation routine for FileEditControl, based on the member
        /// variables of this class.  The path and file name are returned in
        /// the strPath parameter.  If the validation fails, then the strErrorMsg
        /// contains an appropriate error string.
        /// </summary>
        /// <param name="strPath">Full file name.</param>
        /// <param name="strError">Error message if return is false.</param>
        /// <param name="bGetOverwritePermission">If the file already exists, then whether or not
        /// to prompt the user whether or not to overwrite it.</param>
        /// <param name="bUpdateControl">Whether to write a completed file name back into the control.</param>
        /// <returns>True if the filename is valid, false otherwise.
        /// </returns>
        private bool bValidate(ref string strPath, ref string strError, bool bGetOverwritePermission, bool bUpdateControl = true)
        {
            string strTemp;
            string[] strList;
            string strFileOne;
            string strExt;
            string strQualifier;
            string strDefaultExt, strType;
            string strFileFullPath;
            string strInvalidFiles;
            string strMissingNames;

            strTemp = (m_List == null) ? m_tbFileName.Text : m_cmbFileName.Text;

            string path = string.Empty;
            int i = strTemp.LastIndexOf(System.IO.Path.DirectorySeparatorChar);
            if (i >= 0)
            {
                Ixritra.GX.Controls.Helpers.FileUtil.FileParts parts = Ixritra.GX.Controls.Helpers.FileUtil.GetFileParts(strTemp);
                parts.Name = string.Empty;
                parts.Ext = string.Empty;
                parts.Qualifiers = string.Empty;
                path = Ixritra.GX.Controls.Helpers.FileUtil.FromFileParts(parts);
                if (System.IO.Directory.Exists(path))
                {
                    // Job created a directory item and that directory doesn't already exists.
                    // Set it into the browse edit; so the new directory gets loaded
                    SetFilePath(strTemp);
                    string files = "";
                    SplitPath(strTemp, out m_strVolume, out m_strDirectory, out files);
                    strTemp = (m_List == null) ? m_tbFileName.Text : m_cmbFileName.Text;
                }
            }

            // Clear the error string
            strError = string.Empty;

            // Trim the path of any spaces
            strTemp = strTemp.Trim();

            // Is the path empty?
            if (strTemp.Length == 0)
            {
                strPath = string.Empty;  // Return nothing.

                // Check for a required control.
                if (m_bRequired && DoValidation)
                {
                    strError = _("A file name is required.");
                    return false;
                }
                return true;
            }


            // init strPath
            strPath = string.Empty;
            if (strTemp.Length > 0)
            {
                Ixritra.GX.Controls.Helpers.FileUtil.FileParts parts = new Ixritra.GX.Controls.Helpers.FileUtil.FileParts();
                parts.Drive = m_strVolume;
                parts.Directory = m_strDirectory;
                parts.Name = string.Empty;
                parts.Ext = string.Empty;
                parts.Qualifiers = string.Empty;

                strPath = Ixritra.GX.Controls.Helpers.FileUtil.FromFileParts(parts);
                strPath += strTemp;
            }
        
            // Split the file string on 
            strList = strTemp.Substring(0).Split(new char[] { '|' });

            // Initialize return type
            strFileOne = "";
            strExt = "";
            strQualifier = "";
            strDefaultExt = "";
            strType = "";
            strFileFullPath = "";
            strInvalidFiles = "";
            strMissingNames = "";

            // Do the validation
            int nInvalidFilesAccumulator = 0;
            int nMissingNamesAccumulator = 0;
            if (DoValidation)
            {
                if (!string.IsNullOrEmpty(m_strVolume) || !string.IsNullOrEmpty(m_strDirectory))
                {
                    // Filename checks
                    // Test for path
                    Ixritra.GX.Controls.Helpers.FileUtil.FileParts parts = new Ixritra.GX.Controls.Helpers.FileUtil.FileParts();
                    parts.Drive = m_strVolume;
                    parts.Directory = m_strDirectory;
                    parts.Name = string.Empty;
                    parts.Ext = string.Empty;
                    parts.Qualifiers = string.Empty;

                    path = Ixritra.GX.Controls.Helpers.FileUtil.FromFileParts(parts).TrimEnd(new char[] { System.IO.Path.DirectorySeparatorChar });
                    if (!System.IO.Directory.Exists(path))
                    {
                        strError = string.Format(_("Directory \"{0}\" does not exist."), path);
                        return false;
                    }
                }

                // Test for single file
                if ((strList.Length > 1) && !m_bMulti)
                {
                    strError = _("Only a single file name is allowed here.");
                    return false;
                }


                // Filename checks
                // Test for valid file name
                for (i = 0; i < strList.Length; i++)
                {
                    strFileFullPath = strList[i];
                    if (i == strList.Length - 1)
                    {
                        Ixritra.GX.Controls.Helpers.FileUtil.FileParts parts = Ixritra.GX.Controls.Helpers.FileUtil.GetFileParts(strList[i]);
                        parts.Drive = string.Empty;
                        parts.Directory = string.Empty;
                        parts.Qualifiers = string.Empty;
                        strFileFullPath = Ixritra.GX.Controls.Helpers.FileUtil.FromFileParts(parts);
                    }

                    if (strFileFullPath.IndexOfAny(System.IO.Path.GetInvalidFileNameChars()) != -1)
                    {
                        if (nInvalidFilesAccumulator > 0)
                        { strInvalidFiles = string.Format("{0}, ", strInvalidFiles); }
                        // accumulate all invalid files as a string that is comma delimited in this format -"name1, name2"
                        strInvalidFiles += strFileFullPath;
                        nInvalidFilesAccumulator++;
                    }
                }

                // if an invalid file was found then display it in an error prompt
                if (nInvalidFilesAccumulator > 0)
                {
                    if (m_bMulti && nInvalidFilesAccumulator > 1)
                    {
                        strError = string.Format(_("The following items are invalid file names: {0}\nA filename cannot contain any of the following characters: \\ / : ? * \" < > |"), strInvalidFiles);
                    }
                    else
                    {
                        strError = _("The input text is not a valid file name.\nA filename cannot contain any of the following characters: \\ / : ? * \" < > |");
                    }
                    return false;
                }

                // Test for missing file names
                for (i = 0; i < strList.Length; i++)
                {
                    strFileFullPath = strList[i];
                    if (i == strList.Length - 1)
                    {
                        Ixritra.GX.Controls.Helpers.FileUtil.FileParts parts = Ixritra.GX.Controls.Helpers.FileUtil.GetFileParts(strList[i]);
                        parts.Drive = string.Empty;
                        parts.Directory = string.Empty;
                        parts.Qualifiers = string.Empty;
                        strFileFullPath = Ixritra.GX.Controls.Helpers.FileUtil.FromFileParts(parts);
                    }

                    if (string.IsNullOrEmpty(Path.GetFileNameWithoutExtension(strFileFullPath)))
                    {
                        if (nMissingNamesAccumulator > 0)
                        { strMissingNames = string.Format(Helpers.TranslateUserControl._n("{0}, "), strMissingNames); }
                        // accumulate all missing names as a string that is comma delimited in this format -"name1, name2"
                        strMissingNames += strFileFullPath;
                        nMissingNamesAccumulator++;
                    }
                }

                // if missing names were found then display it in an error prompt
                if (nMissingNamesAccumulator > 0)
                {
                    if (m_bMulti && nMissingNamesAccumulator > 1)
                    {
                        strError = string.Format(_("The following items are missing file names: {0}\n"), strMissingNames);
                    }
                    else
                    {
                        strError = _("The input text is missing a file name.\n");
                    }
                    return false;
                }
            }

            // Don't do this stuff if the file is packed!
            if (!IsPacked)
            {
                // Append the directory if the file name was returned with only the filename.
                if (strList.Length == 1)
                {
                    string strFileselFullName;
                    bool bUpdateReturnedFile = false;
                    strFileselFullName = string.Empty;
                    Ixritra.GX.Controls.Helpers.FileUtil.FileParts parts = new Ixritra.GX.Controls.Helpers.FileUtil.FileParts();
                    parts.Drive = m_strVolume;
                    parts.Directory = m_strDirectory;
                    parts.Name = string.Empty;
                    parts.Ext = string.Empty;
                    parts.Qualifiers = string.Empty;

                    strFileselFullName = Ixritra.GX.Controls.Helpers.FileUtil.FromFileParts(parts);
                    strFileselFullName += strTemp;

                    parts = Ixritra.GX.Controls.Helpers.FileUtil.GetFileParts(strFileselFullName);
                    strFileOne = parts.Name;
                    strExt = parts.Ext;
                    strQualifier = parts.Qualifiers;

                    //
                    // this.m_eFilters[0] is what the filebrowser selects from the combobox
                    // this.m_eFileFilter comes from the file lists the gx provides

                    // No qualifier, get the default format
                    if (strQualifier.Length == 0)
                    {
                        string strDefault;
                        strDefault = "";
                        strDefaultExt = "";
                        if (m_bDATs)
                        {
                            int nType;
                            if (m_eFilters[0] == Ixritra.GX.Controls.Helpers.FileFilters.GridFilters)
                            {
                                nType = (int)0;
                            }
                            else if (m_eFilters[0] == Ixritra.GX.Controls.Helpers.FileFilters.ImageFilters)
                            {
                                nType = 1;
                            }
                            else // GridAndImageFilters
                            {
                                nType = 2;
                            }
                            GetDATDefaults(nType, m_bOpenFile, ref strDefault, ref strDefaultExt);
                        }
                        else if (m_eFilters[0] == Ixritra.GX.Controls.Helpers.FileFilters.GRD)
                        {
                            strDefaultExt = "GRD";
                        }
                        else if (m_eFilters[0] == Ixritra.GX.Controls.Helpers.FileFilters.ERS)
                        {
                            strDefaultExt = "ERM";
                        }
                        else if (m_eFilters[0] == Ixritra.GX.Controls.Helpers.FileFilters.ECW)
                        {
                            strDefaultExt = "ERM;TYPE=COMP";
                        }
                        else if (m_eFilters[0] == Ixritra.GX.Controls.Helpers.FileFilters.BMP)
                        {
                            strDefaultExt = "IMG;t=bmp";
                        }
                        else if (m_eFilters[0] == Ixritra.GX.Controls.Helpers.FileFilters.JPG)
                        {
                            strDefaultExt = "IMG;t=jpg";
                        }
                        else if (m_eFilters[0] == Ixritra.GX.Controls.Helpers.FileFilters.PCX)
                        {
                            strDefaultExt = "IMG;t=pcx";
                        }
                        else if (m_eFilters[0] == Ixritra.GX.Controls.Helpers.FileFilters.GIF)
                        {
                            strDefaultExt = "IMG;t=gif";
                        }
                        else if (m_eFilters[0] == Ixritra.GX.Controls.Helpers.FileFilters.EPS)
                        {
                            strDefaultExt = "IMG;t=eps";
                        }
                        else if (m_eFilters[0] == Ixritra.GX.Controls.Helpers.FileFilters.J2K)
                        {
                            strDefaultExt = "IMG;t=j2k";
                        }
                        else if (m_eFilters[0] == Ixritra.GX.Controls.Helpers.FileFilters.JP2)
                        {
                            strDefaultExt = "IMG;t=jp2";
                        }
                        else if (m_eFilters[0] == Ixritra.GX.Controls.Helpers.FileFilters.PNG)
                        {
                            strDefaultExt = "IMG;t=png";
                        }
                        else if (m_eFilters[0] == Ixritra.GX.Controls.Helpers.FileFilters.TIF)
                        {
                            strDefaultExt = "IMG;t=tif";
                        }
                        if (strDefaultExt.Length > 0)
                        {
                            strQualifier = strDefaultExt;
                            bUpdateReturnedFile = true;
                        }
                    }

                    // no extension, get the default format
                    if (strExt.Length == 0)
                    {
                        strDefaultExt = "";

                        int nStrPathIndex = strFileselFullName.IndexOf("(");
                        if (nStrPathIndex > 0)
                        {
                            strFileselFullName = strFileselFullName.Substring(0, nStrPathIndex);
                        }

                        // Skip adding the file type if the name ends with a period.
                        if (strFileselFullName.Substring(strFileselFullName.Length - 1, 1) == ".")
                        {
                            strDefaultExt = "";
                        }
                        else if (m_bDATs)
                        {
                            int nType;
                            string strTempType;
                            strTempType = "";

                            if (m_eFilters[0] == Ixritra.GX.Controls.Helpers.FileFilters.GridFilters)
                            {
                                nType = (int)0;
                            }
                            else if (m_eFilters[0] == Ixritra.GX.Controls.Helpers.FileFilters.ImageFilters)
                            {
                                nType = 1;
                            }
                            else // GridAndImageFilters
                            {
                                nType = 2;
                            }
                            GetDATDefaults(nType, m_bOpenFile, ref strDefaultExt, ref strTempType);
                        }
                        else
                        {
                            string strDesc;
                            strDesc = "";

                            int nSkip;
                            nSkip = 0;

                            // -- If the enum is none, use file filter type 1
                            // -- This prevents an out of memory exception when Overlays tries to test for unique identifier filenames during validation
                            if (m_eFilters[0] == Ixritra.GX.Controls.Helpers.FileFilters.NONE)
                            {
                                GetFileFilter(1, ref strType, ref strDesc, ref strDefaultExt, ref nSkip);
                            }
                            else
                            {
                                GetFileFilter((int)m_eFilters[0], ref strType, ref strDesc, ref strDefaultExt, ref nSkip);
                            }

                        }

                        string strFullPath;
                        strFullPath = string.Empty;
                        parts = new Ixritra.GX.Controls.Helpers.FileUtil.FileParts();
                        parts.Drive = m_strVolume;
                        parts.Directory = m_strDirectory;
                        parts.Name = strFileOne;
                        parts.Ext = strDefaultExt;
                        parts.Qualifiers = string.Empty;

                        strFullPath = Ixritra.GX.Controls.Helpers.FileUtil.FromFileParts(parts);
                        if ((m_bOpenFile == false || System.IO.File.Exists(strFullPath)) && strDefaultExt.Equals(strExt) == false)
                        {

                            strExt = strDefaultExt;
                            bUpdateReturnedFile = true;
                        }
                    }
                    else
                    {
                        if (!string.IsNullOrEmpty(m_strRequiredExtension))
                        {
                            if (!string.Equals(strExt, m_strRequiredExtension, StringComparison.OrdinalIgnoreCase))
                            {
                                strFileOne = strFileOne + "." + strExt;
                                strExt = m_strRequiredExtension;
                                bUpdateReturnedFile = true;
                            }
                        }
                    }

                    if (bUpdateReturnedFile)
                    {
                        parts = new Ixritra.GX.Controls.Helpers.FileUtil.FileParts();
                        parts.Drive = string.Empty;
                        parts.Directory = string.Empty;
                        parts.Name = strFileOne;
                        parts.Ext = strExt;
                        parts.Qualifiers = strQualifier;

                        strTemp = Ixritra.GX.Controls.Helpers.FileUtil.FromFileParts(parts);
                        if (bUpdateControl)
                        {
                            // Return all into the BrowseEdit
                            if (this.m_List != null)
                            {
                                if (!this.m_cmbFileName.Text.Equals(strTemp))
                                {
                                    this.textIsChanging = true;
                                    this.m_cmbFileName.Text = strTemp;
                                    this.textIsChanging = false;
                                }
                            }
                            else
                            {
                                if (!this.m_tbFileName.Text.Equals(strTemp))
                                {
                                    this.m_tbFileName.Text = strTemp;
                                }
                            }
                        }

                        // Return all into strPath - add back drive and directory
                        strList = strTemp.Substring(0).Split(new char[] { '|' });

                        if (strList.Length == 1)
                        {
                            parts = Ixritra.GX.Controls.Helpers.FileUtil.GetFileParts(strPath);
                            parts.Name = strFileOne;
                            parts.Ext = strExt;
                            parts.Qualifiers = strQualifier;
                            strPath = Ixritra.GX.Controls.Helpers.FileUtil.FromFileParts(parts);
                        }
                    }
                }

                // Test for file existance condition and existence
                int nFoundCount;
                int nNoFoundCount;
                int nReadOnlyCount;
                string strFound;
                string strNoFound;
                string strReadOnly;

                nFoundCount = 0;
                nNoFoundCount = 0;
                nReadOnlyCount = 0;
                strFound = "";
                strNoFound = "";
                strReadOnly = "";

                for (i = 0; i < strList.Length; i++)
                {

                    strFileFullPath = strList[i];
                    Ixritra.GX.Controls.Helpers.FileUtil.FileParts parts = Ixritra.GX.Controls.Helpers.FileUtil.GetFileParts(strList[i]);
                    parts.Drive = m_strVolume;
                    parts.Directory = m_strDirectory;
                    parts.Qualifiers = string.Empty;

                    strFileFullPath = Ixritra.GX.Controls.Helpers.FileUtil.FromFileParts(parts);
                    strFileOne = Ixritra.GX.Controls.Helpers.FileUtil.FileNamePart(strList[i], Ixritra.GX.Controls.Helpers.FileUtil.FILE_PART.NAME_EXTENSION);

                    bool bFileExist = false;
                    bool bFileIsReadOnly = false;

                    if (!System.IO.File.Exists(strFileFullPath))
                    {
                        bFileExist = false;

                        if (m_eFilters[0] == Ixritra.GX.Controls.Helpers.FileFilters.TBL ||
                            m_eFilters[0] == Ixritra.GX.Controls.Helpers.FileFilters.ZON ||
                            m_eFilters[0] == Ixritra.GX.Controls.Helpers.FileFilters.ITR ||
                            m_eFilters[0] == Ixritra.GX.Controls.Helpers.FileFilters.LUT)
                        {
                            /// try to find it in the path
                            bool bSearchInLocal = false;
                            

                            if (m_strDirectory.Length != 0 && m_strVolume.Length != 0)
                            {
                                string strUserHome = string.Empty;
                                FileInfo fi = new FileInfo(strFileFullPath);
                                string fileDirectory = fi.DirectoryName;

                                GeoGetDirectory(121, ref strUserHome);

                                if (!string.IsNullOrEmpty(strUserHome))
                                {
                                    strUserHome = strUserHome.TrimEnd(new char[] { Path.DirectorySeparatorChar });
                                    fileDirectory = fileDirectory.TrimEnd(new char[] { Path.DirectorySeparatorChar });

                                    // Don't use local path
                                    if (fileDirectory.Equals(strUserHome, StringComparison.InvariantCultureIgnoreCase))
                                    {
                                        parts.Drive = string.Empty;
                                        parts.Directory = string.Empty;
                                        parts.Qualifiers = string.Empty;
                                        strFileFullPath = Ixritra.GX.Controls.Helpers.FileUtil.FromFileParts(parts);
                                        bSearchInLocal = true;
                                    }
                                }
                            }
                            else
                            {
                                bSearchInLocal = true;
                            }

                            string strOutputPath = string.Empty;
                            if (bSearchInLocal
                                && bGeoFindPath(strFileFullPath, 0, 5, ref strOutputPath)
                                && System.IO.File.Exists(strOutputPath))
                            {
                                // Found file
                                if ((System.IO.File.GetAttributes(strOutputPath) & System.IO.FileAttributes.ReadOnly) == System.IO.FileAttributes.ReadOnly)
                                {
                                    // File is READ ONLY, do not allow it.
                                    bFileIsReadOnly = true;
                                }
                                bFileExist = true;
                                SetFilePath(strOutputPath);
                                strPath = strOutputPath;
                            }
                        }
                    }
                    else
                    {
                        bFileExist = true;
                        if ((System.IO.File.GetAttributes(strFileFullPath) & System.IO.FileAttributes.ReadOnly) == System.IO.FileAttributes.ReadOnly)
                        {
                            // File is READ ONLY, do not allow it.
                            bFileIsReadOnly = true;
                        }
                    }


                    // Found
                    if (bFileExist)
                    {
                        if (nFoundCount > 0)
                        { strFound = string.Format("{0}, ", strFound); }
                        // accumulate all found items as a string that is comma delimited in this format -"name1, name2"
                        strFound += strFileOne;
                        nFoundCount++;
                    }
                    else
                    {
                        if (nNoFoundCount > 0)
                        { strNoFound = string.Format("{0}, ", strNoFound); }
                        // accumulate all found items as a string that is comma delimited in this format -"name1, name2"
                        strNoFound += strFileOne;
                        nNoFoundCount++;
                    }

                    // File is READ ONLY, do not allow it.
                    if (bFileIsReadOnly)
                    {
                        if (nReadOnlyCount > 0)
                        { strReadOnly = string.Format("{0}, ", strReadOnly); }
                        // accumulate all found items as a string that is comma delimited in this format -"name1, name2"
                        strReadOnly += strFileOne;
                        nReadOnlyCount++;
                    }
                }
                if (DoValidation)
                {
                    // no not found
                    if (m_FileMustExist == FileMustExistEnum.Yes ||
                        (m_FileMustExist == FileMustExistEnum.Default && m_bOpenFile))
                    {
                        if (nNoFoundCount > 0)
                        {
                            if (m_bMulti && nNoFoundCount > 1)
                            {
                                strError = string.Format(_("The following files were not found: {0}"), strNoFound);
                            }
                            else
                            {
                                strError = _("The specified file does not exist.");
                            }
                            return false;
                        }
                    }

                    // no not writeable
                    if (m_FileMustBeWriteable == FileMustBeWriteableEnum.Yes && nReadOnlyCount > 0)
                    {
                        if (m_bMulti && nReadOnlyCount > 1)
                        {
                            strError = string.Format(_("The following files are read-only: {0}"), strReadOnly);
                        }
                        else
                        {
                            strError = _("The specified file is read-only.");
                        }
                        return false;
                    }

                    // no overwrite permission
                    if (!m_bOpenFile && nFoundCount > 0 && !strTemp.Equals(this.m_strOverwriteFile))
                    {
                        string strPrompt;
                        strPrompt = "";

                        if (bInteractive() && bGetOverwritePermission && this.displayOverwritePromptDuringValidation == DisplayOverwritePromptDuringValidationEnum.Yes)
                        {
                            if (nFoundCount == 1)
                            {
                                strPrompt = string.Format(_("Overwrite the \"{0}\" file?"), strFound);
                            }
                            else
                            {
                                strPrompt = string.Format(_("Overwrite the following files \"{0}\"?"), strFound);
                            }

                            if (DialogResult.Yes == MessageBox.Show(strPrompt, _("File Exists"), MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                            {
                                this.m_strOverwriteFile = strTemp; // Keep track of file that we were to overwrite.
                            }
                        }
                        else if (bGetOverwritePermission)
                        {
                            this.m_strOverwriteFile = strTemp;
                        }

                        if (!strTemp.Equals(this.m_strOverwriteFile))
                        {

                            if (nFoundCount == 1)
                            {
                                strError = string.Format(_("The specified file will be overwritten: {0}"), strFound);
                            }
                            else
                            {
                                strError = string.Format(_("The specified files will be overwritten: {0}"), strFound);
                            }

                            return false;
                        }
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// Fill the file selection combobox with the given file filter.
        /// </summary>
        /// <param name="eFileFilter">File filter determining the document type.</param>
        /// <param name="_list">Optional list of items to show instead of the open documents.</param>
        public void FillBrowseLST(Ixritra.GX.Controls.Helpers.FileFilters eFileFilter, SortedList<string, string> _list = null)
        {
            this.m_eFileFilter = eFileFilter;
            this.m_cmbFileName.Items.Clear();

            if (this.m_bMulti)
                return;

            // Only get database, grid and map lists for now
            string strType;
            if (eFileFilter == Helpers.FileFilters.GDB)
            {
                strType = Helpers.TranslateUserControl._n("Database");
            }
            else if (eFileFilter == Helpers.FileFilters.GRD)
            {
                strType = Helpers.TranslateUserControl._n("Grid");
            }
            else if (eFileFilter == Helpers.FileFilters.MAP)
            {
                strType = Helpers.TranslateUserControl._n("Map");
            }
            else if (eFileFilter == Helpers.FileFilters.MAPTEMPLATE)
            {
                strType = Helpers.TranslateUserControl._n("MapTemplate");
            }
            else if (eFileFilter == Helpers.FileFilters.VOXEL || eFileFilter == Helpers.FileFilters.VECTORVOXEL)
            {
                strType = Helpers.TranslateUserControl._n("Voxel");
            }
            else if (eFileFilter == Helpers.FileFilters.VOXEL_INVERSION)
            {
                strType = Helpers.TranslateUserControl._n("VoxelInversion");
            }
            else if (eFileFilter == Helpers.FileFilters.GMS2D)
            {
                strType = Helpers.TranslateUserControl._n("");
            }
            else if (eFileFilter == Helpers.FileFilters.GMS3D)
            {
                strType = Helpers.TranslateUserControl._n("");
            }
            else
            {
                return;
            }

            if (bInteractive())
            {
                if (_list == null)
                {
                    List<String> _docs = GetDocumentsList(strType);

                    if (eFileFilter == Helpers.FileFilters.VOXEL || eFileFilter == Helpers.FileFilters.VECTORVOXEL)
                    {
                        List<String> _temp = new List<String>();

                        foreach (string _s in _docs)
                        {
                            if (eFileFilter == Helpers.FileFilters.VECTORVOXEL)
                            {
                                if (_s.ToLower().EndsWith("ixritra_vectorvoxel"))
                                {
                                    _temp.Add(_s);
                                }
                            }
                            else
                            {
                                if (!_s.ToLower().EndsWith("ixritra_vectorvoxel"))
                                {
                                    _temp.Add(_s);
                                }
                            }
                        }
                        _docs = _temp;
                    }

                    if (_docs.Count == 0)
                    {
                        return;
                    }

                    this.m_List = new SortedList<string, string>();

                    string key = string.Empty;

                    foreach (string _doc in _docs)
                    {
                        Ixritra.GX.Controls.Helpers.FileUtil.FileParts parts1 = Ixritra.GX.Controls.Helpers.FileUtil.GetFileParts(System.IO.Path.Combine(System.IO.Directory.GetCurrentDirectory(), "xxx.xxx"));
                        Ixritra.GX.Controls.Helpers.FileUtil.FileParts parts2 = Ixritra.GX.Controls.Helpers.FileUtil.GetFileParts(_doc); // Pass 1 file path with no path, to get the bare file name

                        if (string.Compare(parts2.Drive, parts1.Drive, true) == 0 &&
                        string.Compare(parts2.Directory, parts1.Directory, true) == 0)
                        {
                            parts2.Drive = string.Empty;
                            parts2.Directory = string.Empty;
                        }

                        key = Ixritra.GX.Controls.Helpers.FileUtil.FromFileParts(parts2);

                        if (!this.m_List.ContainsKey(key))
                        {
                            this.m_List.Add(key, _doc);
                        }
                    }
                }
                else
                {
                    if (_list != null)
                        this.m_List = new SortedList<string, string>(_list);
                }

                this.FillComboWithItems();
            }

            m_tbFileName.Hide();
            m_tbFileName.Enabled = false;

            m_cmbFileName.Show();
            m_cmbFileName.Enabled = true;
        }

        /// <summary>
        /// Fills m_cmbFileName based on this.m_List
        /// </summary>
        void FillComboWithItems()
        {
            // resize drop-down to longest string
            int fileWidth = int.MinValue;
            using (System.Drawing.Graphics g = m_cmbFileName.CreateGraphics())
            {
                foreach (string item in this.m_List.Keys)
                {
                    m_cmbFileName.Items.Add(item);
                    fileWidth = Math.Max(fileWidth, (int)Math.Ceiling(g.MeasureString(item, m_cmbFileName.Font).Width) + 2);
                }
            }
            if (fileWidth != int.MinValue)
            {
                m_cmbFileName.DropDownWidth = fileWidth;
            }
        }


        /// <summary>
        /// If the strText is of the format "%variable%" and variable is a known Ixritra global,
        /// then return the value.
        /// </summary>
        /// <param name="strText"></param>
        private void DefaultTextReplace(ref string strText)
        {
            // If the file is of format %variable% and the environment is of the format ###.xxx, then set to expanded
            // environment.
            if (strText.Length > 5 &&
                strText.IndexOf('.') >= 2 && // Is the environment default
                strText.Substring(0, 1) == "%" && strText.Substring(strText.Length - 1, 1) == "%")
            {
                string strEnvVar;

                strEnvVar = strText.Substring(1, strText.Length - 2);

                string strGlobVar;
                strGlobVar = strGetGlobal(strEnvVar);

                if (strGlobVar != null)
                {
                    strText = strGlobVar;
                }
            }
        }

        /// <summary>
        /// This function splits the full path name into it's parts.
        /// </summary>
        /// <param name="strPath">Complete path name</param>
        /// <param name="strVolume">Output volume (e.g "d:")</param>
        /// <param name="strDirectory">Output directory string including drive, path, and separators</param>
        /// <param name="strFiles">Last part of path + optional multifile list</param>
        private void SplitPath(string strPath, out string strVolume, out string strDirectory, out string strFiles)
        {
            // Look for the last "\" or "/" or ":" to locate the path
            // If no stuff found, set volume and directory to empty
            int i = strPath.LastIndexOf(System.IO.Path.DirectorySeparatorChar);
            if (i < 0)
            {
                strVolume = "";
                strDirectory = "";
                strFiles = strPath;
                return;
            }

            // Truncated the file list to the first file. We just want to know this files attributes.
            // We can not make a path because we only want the directory path and not the file name with it
            // The split below requires the directory path to ensure only the directory path is found
            string strTemp = "";
            int nSeperator = strPath.IndexOf("|"); // Multiple file selection char

            if (nSeperator < 0)
            {
                strTemp = strPath;
            }
            else
            {
                strTemp = strPath.Substring(0, nSeperator - 1);
            }

            // Split it
            Ixritra.GX.Controls.Helpers.FileUtil.FileParts parts = Ixritra.GX.Controls.Helpers.FileUtil.GetFileParts(strTemp);
            strVolume = parts.Drive;
            strDirectory = parts.Directory;
            strFiles = strPath.Substring(i + 1);
        }


        /// <summary>
        /// Open File dialog.
        /// </summary>
        /// <param name="strReturn">Output Filename.</param>
        /// <returns>True if the user selected a filename, false otherwise.</returns>
        private bool OpenFileDialog(out string strReturn)
        {
            strReturn = string.Empty;
            string strDefault = m_strDefault;

            string strDefaultFileName;
            var tempPath = (m_List == null) ? m_tbFileName.Text : m_cmbFileName.Text;

            string strVolume = string.Empty; // volume path within a volume
            int i = tempPath.LastIndexOf(System.IO.Path.DirectorySeparatorChar);
            if (i >= 0)
            {
                Ixritra.GX.Controls.Helpers.FileUtil.FileParts parts = Ixritra.GX.Controls.Helpers.FileUtil.GetFileParts(tempPath);
                parts.Name = string.Empty;
                parts.Ext = string.Empty;
                parts.Qualifiers = string.Empty;
                strVolume = Ixritra.GX.Controls.Helpers.FileUtil.FromFileParts(parts);
                if (System.IO.Directory.Exists(strVolume))
                {
                    // Job created a directory item and that directory doesn't already exists.
                    // Set it into the browse edit; so the new directory gets loaded
                    SetFilePath(tempPath);
                    strDefaultFileName = (m_List == null) ? m_tbFileName.Text : m_cmbFileName.Text;
                }
                else
                {
                    strDefaultFileName = Ixritra.GX.Controls.Helpers.FileUtil.FileNamePart(tempPath, Ixritra.GX.Controls.Helpers.FileUtil.FILE_PART.NAME_EXTENSION);
                }
            }
            else
            {
                strDefaultFileName = tempPath;
            }

            // if the control doesn't have a specified default setting, use its file name
            if (string.IsNullOrEmpty(strDefault))
            {
                if (strDefaultFileName.Length > 0 || this.m_strDirectory.Length > 0)
                {
                    Ixritra.GX.Controls.Helpers.FileUtil.FileParts parts = new Ixritra.GX.Controls.Helpers.FileUtil.FileParts();
                    parts.Drive = this.m_strVolume;
                    parts.Directory = this.m_strDirectory;
                    parts.Name = string.Empty;
                    parts.Ext = string.Empty;
                    parts.Qualifiers = string.Empty;

                    strDefault = Ixritra.GX.Controls.Helpers.FileUtil.FromFileParts(parts);
                    strDefault += strDefaultFileName;
                }
            }


            if (m_bDATs)
            {
                if (m_eFilters[0] == Ixritra.GX.Controls.Helpers.FileFilters.GridFilters)
                {
                    if (m_bMulti)
                    {
                        return bMultiGridOpen(this.ParentForm, BrowseQuery, strDefault, ref strReturn);
                    }
                    else
                    {
                        return bGridOpen(this.ParentForm, BrowseQuery, strDefault, ref strReturn);
                    }
                }
                else if (m_eFilters[0] == Ixritra.GX.Controls.Helpers.FileFilters.ImageFilters)
                {
                    if (m_bMulti)
                    {
                        return bMultiImageOpen(this.ParentForm, BrowseQuery, strDefault, ref strReturn);
                    }
                    else
                    {
                        return bImageOpen(this.ParentForm, BrowseQuery, strDefault, ref strReturn);
                    }
                }
                else
                {
                    if (m_bMulti)
                    {
                        return bMultiDatOpen(this.ParentForm, BrowseQuery, strDefault, ref strReturn);
                    }
                    else
                    {
                        return bDatOpen(this.ParentForm, BrowseQuery, strDefault, ref strReturn);
                    }
                }
            }
            else
            {
                if (m_bMulti)
                {
                    return bMultiFileOpen(this.ParentForm, BrowseQuery, m_eFilters, strDefault, ref strReturn);
                }
                else
                {
                    return bFileOpen(this.ParentForm, BrowseQuery, m_eFilters, strDefault, ref strReturn);
                }
            }
        }


        /// <summary>
        /// Save File dialog.
        /// </summary>
        /// <param name="strReturn">Output Filename.</param>
        /// <returns>True if the user selected a filename, false otherwise.</returns>
        private bool SaveFileDialog(out string strReturn)
        {
            strReturn = string.Empty;
            string strDefault = "";

            strDefault = Ixritra.GX.Controls.Helpers.FileUtil.FromFileParts(new Ixritra.GX.Controls.Helpers.FileUtil.FileParts() { Drive = m_strVolume, Directory = m_strDirectory, Name = string.Empty, Ext = string.Empty, Qualifiers = string.Empty });

            if (m_List != null)
            {
                strDefault += m_cmbFileName.Text;
            }
            else
            {
                strDefault += m_tbFileName.Text;
            }

            if (m_bDATs)
            {
                if (m_eFilters[0] == Ixritra.GX.Controls.Helpers.FileFilters.GridFilters)
                {
                    if (m_bMulti)
                    {
                        return bMultiGridSave(this.ParentForm, BrowseQuery, strDefault, ref strReturn, this.displayOverwritePromptDuringValidation == DisplayOverwritePromptDuringValidationEnum.Yes);
                    }
                    else
                    {
                        return bGridSave(this.ParentForm, BrowseQuery, strDefault, ref strReturn, this.displayOverwritePromptDuringValidation == DisplayOverwritePromptDuringValidationEnum.Yes);
                    }
                }
                else if (m_eFilters[0] == Ixritra.GX.Controls.Helpers.FileFilters.ImageFilters)
                {
                    if (m_bMulti)
                    {
                        return bMultiImageSave(this.ParentForm, BrowseQuery, strDefault, ref strReturn, this.displayOverwritePromptDuringValidation == DisplayOverwritePromptDuringValidationEnum.Yes);
                    }
                    else
                    {
                        return bImageSave(this.ParentForm, BrowseQuery, strDefault, ref strReturn, this.displayOverwritePromptDuringValidation == DisplayOverwritePromptDuringValidationEnum.Yes);
                    }
                }
                else
                {
                    if (m_bMulti)
                    {
                        return bMultiDatSave(this.ParentForm, BrowseQuery, strDefault, ref strReturn, this.displayOverwritePromptDuringValidation == DisplayOverwritePromptDuringValidationEnum.Yes);
                    }
                    else
                    {
                        return bDatSave(this.ParentForm, BrowseQuery, strDefault, ref strReturn, this.displayOverwritePromptDuringValidation == DisplayOverwritePromptDuringValidationEnum.Yes);
                    }
                }
            }
            else
            {
                if (m_bMulti)
                {
                    return bMultiFileSave(this.ParentForm, BrowseQuery, m_eFilters, strDefault, ref strReturn, this.displayOverwritePromptDuringValidation == DisplayOverwritePromptDuringValidationEnum.Yes);
                }
                else
                {
                    return bFileSave(this.ParentForm, BrowseQuery, m_eFilters, strDefault, ref strReturn, this.displayOverwritePromptDuringValidation == DisplayOverwritePromptDuringValidationEnum.Yes);
                }
            }
        }

        #endregion

        #region Designer Generated Code

        private System.Windows.Forms.TextBox m_tbFileName;
        private ButtonControl m_btnBrowse;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.ComboBox m_cmbFileName;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FileEditControl));
            this.m_tbFileName = new System.Windows.Forms.TextBox();
            this.m_cmbFileName = new System.Windows.Forms.ComboBox();
            this.m_btnBrowse = new ButtonControl();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_tbFileName
            // 
            resources.ApplyResources(this.m_tbFileName, "m_tbFileName");
            this.m_tbFileName.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.m_tbFileName.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.CustomSource;
            this.m_tbFileName.MinimumSize = new System.Drawing.Size(50, 21);
            this.m_tbFileName.Name = "m_tbFileName";
            this.m_tbFileName.TextChanged += new System.EventHandler(this.m_tbFileName_TextChanged);
            // 
            // m_cmbFileName
            // 
            resources.ApplyResources(this.m_cmbFileName, "m_cmbFileName");
            this.m_cmbFileName.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.m_cmbFileName.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.m_cmbFileName.FormattingEnabled = true;
            this.m_cmbFileName.MinimumSize = new System.Drawing.Size(50, 0);
            this.m_cmbFileName.Name = "m_cmbFileName";
            this.m_cmbFileName.TextChanged += new System.EventHandler(this.m_cmbFileName_TextChanged);
            // 
            // m_btnBrowse
            // 
            this.m_btnBrowse.BackColor = System.Drawing.SystemColors.Control;
            this.m_btnBrowse.BuddyControl = null;
            resources.ApplyResources(this.m_btnBrowse, "m_btnBrowse");
            this.m_btnBrowse.MaximumSize = new System.Drawing.Size(30, 21);
            this.m_btnBrowse.MinimumSize = new System.Drawing.Size(21, 21);
            this.m_btnBrowse.Name = "m_btnBrowse";
            this.m_btnBrowse.RealMaximumSize = new System.Drawing.Size(30, 21);
            this.m_btnBrowse.RealMinimumSize = new System.Drawing.Size(21, 21);
            this.m_btnBrowse.UseCompatibleTextRendering = true;
            this.m_btnBrowse.UseVisualStyleBackColor = true;
            this.m_btnBrowse.Click += new System.EventHandler(this.btnBrowse_Click);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.m_cmbFileName);
            this.panel1.Controls.Add(this.m_btnBrowse);
            this.panel1.Controls.Add(this.m_tbFileName);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // FileEditControl
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.panel1);
            this.Name = "FileEditControl";
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        #region Control event handling
        /// <summary>
        /// Text changed event - sends this event on to other subscribers.
        /// </summary>
        [Browsable(true)]
        public event EventHandler TextChanged;

        void OnTextChanged(object o, EventArgs e)
        {
            // We don't want to fire TextChanged if the path is being set using SetFilePath!
            if (m_cmbFileName.SelectedIndex != -1)
            {
                string strFiles = "";
                string path = m_List.Values[m_cmbFileName.SelectedIndex];
                SplitPath(path, out m_strVolume, out m_strDirectory, out strFiles);
            }

            if (TextChanged != null)
                TextChanged(this, e);
        }
        /// <summary>
        /// Browsed event - sends this event on to other subscribers.
        /// </summary>
        [Browsable(true)]
        public event EventHandler Browsed;

        void OnBrowsed(object o, EventArgs e)
        {
            if (Browsed != null)
                Browsed(this, e);
        }

        /// <summary>
        /// Enter keypress event - sends this event on to other subscribers.
        /// </summary>
        [Browsable(true)]
        public event EventHandler EnterKeyPressed;

        private void m_tbText_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (EnterKeyPressed != null && e.KeyChar == '\r')
            {
                e.Handled = true;
                EnterKeyPressed(this, new EventArgs());
            }
        }

        void OnTextBoxLeave(object sender, EventArgs e)
        {
            if (TextBoxLeave != null)
                TextBoxLeave(this, e);
        }

        public Control SnapControl
        {
            get
            {
                return this.m_tbFileName;
            }
        }

        private void btnBrowse_Click(object sender, EventArgs e)
        {
            // If we have a browse button callback launch it.
            if (OnFileBrowse != null)
            {
                OnFileBrowse(this, e);
            }
            else
            {
                Browse();
            }

            // Regardless call the OnBrowsed events which allows
            // the ability to handle all browse events in one place
            OnBrowsed(this, e);
        }

        /// <summary>
        /// Text part of File has changed event - sends this event on to other subscribers.
        /// </summary>
        [Browsable(true)]
        public event EventHandler FileTextChanged;
        private void m_tbFileName_TextChanged(object sender, EventArgs e)
        {
            if(this.textIsChanging)
            {
                return;
            }

            // We don't want to fire TextChanged if the path is being set using SetFilePath!
            if (FileTextChanged != null)
            {
                try
                {
                    this.textIsChanging = true;

                    string newName = m_tbFileName.Text;

                    // file & directory might not be entered yet (user hasn't finished typing path)
                    // Also allow for multiple files (pipe-delimited)
                    string[] strList = newName.Substring(0).Split(new char[] { '|' });

                    // If we have any entries, use the first one to get the 
                    // combined path and check to see if the file exists
                    if (strList.Length > 0)
                    {
                        newName = strList[0];
                        Ixritra.GX.Controls.Helpers.FileUtil.FileParts parts = Ixritra.GX.Controls.Helpers.FileUtil.GetFileParts(newName);
                        parts.Drive = this.m_strVolume;
                        parts.Directory = this.m_strDirectory;
                        parts.Qualifiers = string.Empty;
                        string path = Ixritra.GX.Controls.Helpers.FileUtil.FromFileParts(parts);

                        // If we don't need to see if the file exists for the control to be valid
                        // or this control will be valid regardless, fire the textchanged event
                        if (IsPacked || System.IO.File.Exists(path))
                        {
                            FileTextChanged(sender, e);
                        }
                    }
                }
                finally
                {
                    this.textIsChanging = false;
                }
            }
        }

        private void m_cmbFileName_TextChanged(object sender, EventArgs e)
        {
            if(this.textIsChanging)
            {
                return;
            }

            // We don't want to fire TextChanged if the path is being set using SetFilePath!
            if (FileTextChanged != null)
            {
                try
                {
                    this.textIsChanging = true;

                    string strText = m_cmbFileName.Text;

                    // Empty and not valid
                    if (strText.Length == 0)
                    {
                        FileTextChanged(sender, e);
                        return;
                    }

                    // file & directory might not be entered yet (user hasn't finished typing path)
                    // Also allow for multiple files (pipe-delimited)
                    string[] strList = strText.Substring(0).Split(new char[] { '|' });
                    if (strList.Length > 0)
                    {
                        // If the file selection must be valid and is a new file, check to see if the full path is valid
                        if (this.FileMustExist == FileMustExistEnum.Yes || (this.FileMustExist == FileMustExistEnum.Default && m_bOpenFile))
                        {
                            strText = strList[0];
                            Ixritra.GX.Controls.Helpers.FileUtil.FileParts parts = Helpers.FileUtil.GetFileParts(strText);

                            // Get the full path, but verify it is valid
                            string volume = string.Empty, directory = string.Empty;
                            SplitPath(strList[0], out volume, out directory, out strText);

                            if (string.IsNullOrEmpty(volume) && string.IsNullOrEmpty(directory) && File.Exists(strList[0]))
                            {
                                this.m_strVolume = volume;
                                this.m_strDirectory = directory;
                                FileTextChanged(sender, e);
                                return;
                            }

                            // If not default to the previous working path
                            if ((!string.IsNullOrEmpty(directory) && !string.Equals(directory, m_strDirectory, StringComparison.OrdinalIgnoreCase))
                                || (!string.IsNullOrEmpty(volume) && !string.Equals(volume, m_strVolume, StringComparison.OrdinalIgnoreCase)))
                            {
                                // Update the currently the working directories
                                this.m_strVolume = volume; this.m_strDirectory = directory;
                            }
                            parts.Drive = this.m_strVolume;
                            parts.Directory = this.m_strDirectory;
                            parts.Qualifiers = string.Empty;
                            if (File.Exists(Ixritra.GX.Controls.Helpers.FileUtil.FromFileParts(parts)))
                            {
                                FileTextChanged(sender, e);
                            }
                        }
                        // No checking for valid file exists, just pass on the event
                        else
                        {
                            FileTextChanged(sender, e);
                        }
                    }
                }
                finally
                {
                    this.textIsChanging = false;
                }
            }
        }
        #endregion


        #region IIniParameterControl Members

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

        #endregion
    }
}
