/*
 * Lets the user type a file path or pick one through a file-open dialog started by the browse
 * button, and reports an error when a required path is missing. The path lives in the embedded
 * edit widget and is read and written through FilePath. Each browse passes BrowserQuery and
 * FileFilter to PathUI.bFileOpen, and a successful pick overwrites FilePath.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Ixritra.GX.Controls.Helpers.NonGxNet
{
    /// <summary>
    /// Control for getting a new file name from the user.
    /// </summary>
    [Translation("core", "GX/Controls")]
    public partial class FileBrowserControl : BaseControl, IRequiredControl
    {
        private bool m_bRequired;

        /// <summary>
        /// Explicitly specified path to remember.
        /// </summary>
        [Category("GX_Parameters")]
        [Browsable(true)]
        public string BrowserQuery { get; set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="FileBrowserControl"/> class.
        /// </summary>
        public FileBrowserControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Filter passed to PathUI.bFileOpen each time the browse button is clicked.
        /// </summary>
        [Category("GX_Parameters")]
        [Browsable(true)]
        public FileFilters FileFilter { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether there must be a value.
        /// </summary>
        [DefaultValue(false)]
        [Description("If true, then the control may not be left blank.")]
        [Browsable(true)]
        [Category("GX_Parameters")]
        public bool Required
        {
            get { return m_bRequired; }
            set
            {
                // RequiredChanged is raised on every set, even when the value does not change.
                m_bRequired = value;
                if (null != RequiredChanged)
                {
                    RequiredChanged(this, new EventArgs());
                }
            }
        }

        public string FilePath
        {
            get { return filenameWidget.strGetValue(); }
            set { filenameWidget.SetCurrentValue(value); }
        }

        public event EventHandler RequiredChanged;

        /// <summary>
        /// Fails with a message when Required is set and the path is null or empty. Otherwise the
        /// base class decides, which is why strError is cleared first.
        /// </summary>
        internal override bool bIsValid(ref string strError)
        {
            strError = "";
            if (m_bRequired && string.IsNullOrEmpty(FilePath))
            {
                strError = _("A value is required.");
                return false;
            }

            return base.bIsValid(ref strError);
        }
    #region Event Handlers

        private void browseButton_Click(object sender, EventArgs e)
        {
            string strPath = String.Empty;
            string strFile = String.Empty;

            // Starts with an empty initial path; if the call returns false, FilePath is left
            // unchanged.
            if (PathUI.bFileOpen(this, BrowserQuery, FileFilter,
                strPath, ref strFile))
            {
                FilePath = strFile;
            }
        }
    #endregion
    }
}
