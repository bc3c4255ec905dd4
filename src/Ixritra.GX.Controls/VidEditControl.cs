/*
 * Provides a designer-placeable field for a VOXI path, with a text box for the file name and a
 * browse button. The folder is held separately in m_strDirectory. SetCurrentValue splits a full
 * path into folder and name and raises VidChanged. CurrentValue and bIsValid both delegate to
 * bValidate, passing false and true respectively as the last argument; CurrentValue keeps the
 * value and drops the error. PromptForOverwrite asks about an existing file only in interactive
 * mode and remembers an accepted path, so the same path is not asked about again. Setting Required
 * always raises RequiredChanged.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using System.IO;
using Ixritra.GX.UserInterface;
using Ixritra.GX.Controls.Design;
using Ixritra.GX.Controls.UITypeEditors;
using Ixritra.GX.Controls.Analyst;
using Ixritra.GX.Controls.Helpers;
using Ixritra.MFC.WrappedControls;
using Ixritra.MFC;

using Ixritra.GX.MapGeneration;
using System.Windows.Forms;

namespace Ixritra.GX.Controls
{
    [System.ComponentModel.ToolboxItem(true)]
    [System.ComponentModel.Designer(typeof(Ixritra.GX.Controls.Design.DesignContainerControlDesigner))]
    [Ixritra.GX.Controls.Helpers.Translation("core", "GX/Controls")]
    [System.Drawing.ToolboxBitmap(typeof(DHProjectEditControl), "DHProjectEditControl.bmp")]
    
    public partial class VidEditControl : BaseControl, IRequiredControl, IDesignContainerControl, IStringControl
    {
        /// <summary>
        /// Folder part of the value; the text box holds only the file name.
        /// </summary>
        private string m_strDirectory;
        private System.Windows.Forms.TextBox m_tbVidName;
        private ButtonControl btnBrowse;

        public VidEditControl()
        {
            InitializeComponent();
        }


        /// <summary>
        /// Only forwards to the base; this class disposes nothing of its own.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(VidEditControl));
            this.m_tbVidName = new System.Windows.Forms.TextBox();
            this.btnBrowse = new ButtonControl();
            this.SuspendLayout();
            // 
            // m_tbVidName
            // 
            resources.ApplyResources(this.m_tbVidName, "m_tbVidName");
            this.m_tbVidName.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Append;
            this.m_tbVidName.MinimumSize = new System.Drawing.Size(50, 21);
            this.m_tbVidName.Name = "m_tbVidName";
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
            // VidEditControl
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.btnBrowse);
            this.Controls.Add(this.m_tbVidName);
            this.Name = "VidEditControl";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        /// <summary>
        /// Empty means the BrowseQuery getter falls back to the localized "Open VOXI".
        /// </summary>
        private string m_strTitle = string.Empty;
        /// <summary>
        /// Backing store for FileOpenSave: true means Open, false means Save.
        /// </summary>
        private bool m_bOpenFile = true;
        /// <summary>
        /// Last path the user agreed to overwrite, or a path that did not exist when checked; used
        /// so each path is asked about once.
        /// </summary>
        private string m_strOverwriteFile = "";

        /// <summary>
        /// The title displayed inside of the browse dialog.
        /// </summary>
        /// <value>The browse query.</value>
        [Localizable(true),
         Browsable(true),
         Description("The title of the browse dialog launched using the browse button."),
         Category("GX_Parameters")]
        public string BrowseQuery
        {
            get
            {
                if (string.IsNullOrEmpty(m_strTitle))
                {
                    return _("Open VOXI");
                }
                return m_strTitle;
            }
            set
            {
                m_strTitle = value;
            }
        }

        private bool m_bRequired = true;

        /// <summary>
        /// Gets or sets whether the control may be left blank.
        /// </summary>
        /// <value><c>true</c> if required; otherwise, <c>false</c>.</value>
        [Browsable(true),
         DefaultValue(true),
         Category("GX_Parameters"),
         Description("If true, then the control may not be left blank.")]
        public bool Required
        {
            get { return m_bRequired; }
            set
            {
                m_bRequired = value;
                // Raised on every set, even when the value does not change.
                if (RequiredChanged != null)
                    RequiredChanged(this, new EventArgs());
            }
        }

        /// <summary>
        /// Gets or sets if the control should be used to open or to save file(s).
        /// </summary>
        /// <value>The file open save.</value>
        [Category("GX_Parameters"),
        Description("Gets or sets if the control should be used to open or to save file(s)."),
        DefaultValue(FileOpenSaveEnum.Open),
        Browsable(true)]
        public FileOpenSaveEnum FileOpenSave
        {
            get
            {
                if (m_bOpenFile)
                    return FileOpenSaveEnum.Open;
                else
                    return FileOpenSaveEnum.Save;
            }
            set
            {
                // Any value other than Open is stored as Save.
                m_bOpenFile = (value == FileOpenSaveEnum.Open);
            }
        }

        internal override bool bIsValid(ref string strError)
        {
            // The value produced by bValidate is discarded; only the result and the error text are
            // used.
            string strCurrentValue = string.Empty;
            return bValidate(ref strCurrentValue, ref strError, true);
        }

        /// <summary>
        /// Gets the current value of the control.
        /// </summary>
        /// <returns>The current value.</returns>
        public string CurrentValue()
        {
            string strCurrentValue = string.Empty;
            string strError = string.Empty;
            bValidate(ref strCurrentValue, ref strError, false);
            return strCurrentValue;
        }

        /// <summary>
        /// Sets the current value in the control - for internal use only.
        /// </summary>
        /// <param name="newValue">An unvalidated string containing the desired value of the
        /// control.  This is used to programmitically initialize the control.</param>
        public void SetCurrentValue(string newValue)
        {
            // Cleared first so a blank value keeps no folder from an earlier call.
            // Path.GetDirectoryName throws on an empty or blank string, hence the guard. Example:
            // "C:\data\model.ixritra_voxi" gives folder "C:\data" and text "model.ixritra_voxi".
            m_strDirectory = string.Empty;
            if (!string.IsNullOrWhiteSpace(newValue))
                m_strDirectory = Path.GetDirectoryName(newValue);
            m_tbVidName.Text = Path.GetFileName(newValue);
            if (VidChanged != null)
                VidChanged(this, new EventArgs());
        }

        /// <summary>
        /// In non-interactive mode, this always returns true. For an existing file not yet
        /// accepted, the user is asked, and Yes records the path. A missing file is recorded
        /// directly. Example: an existing "C:\a.ixritra_voxi" answered No returns false with an
        /// error, and the next call asks again.
        /// </summary>
        private bool PromptForOverwrite(string strPath, ref string strError)
        {
            if (bInteractive())
            {
                if (File.Exists(strPath) && m_strOverwriteFile != strPath)
                {
                    string strQuery = string.Format(_("Are you sure you wish to overwrite '{0}'?"), strPath);
                    if (DialogResult.Yes == MessageBox.Show(strQuery, _("Overwrite VOXI"), MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                        m_strOverwriteFile = strPath;
                }
                else
                    m_strOverwriteFile = strPath;

                if (m_strOverwriteFile != strPath)
                {
                    strError = string.Format(_("The specified VOXI will be overwritten: {0}"), strPath);
                    return false;
                }
            }
            return true;
        }


        /// <summary>
        /// Gets the control used to control snapping.
        /// </summary>
        /// <value>The snap control.</value>
        public Control SnapControl
        {
            // The name text box, not the whole control, is the target for snapping.
            get { return m_tbVidName; }
        }

        /// <summary>
        /// Raised from the Required setter.
        /// </summary>
        public event EventHandler RequiredChanged;

        /// <summary>
        /// Raised by SetCurrentValue after the folder and name are updated.
        /// </summary>
        public event EventHandler VidChanged;
    }
}
