/*
 * Shows the pages of Pages one at a time in a form, under a bold title and subtitle taken from the
 * page, above a bottom row of Back, Next, Finish and Cancel. On load, InitializeForm refreshes
 * every registered INI component, then SetPage(0) docks and shows the first page. Next validates
 * the current page before advancing, Finish validates all pages before closing with OK, and Back
 * moves without validating. Validation walks each page's control tree, gathering one message per
 * enabled BaseControl whose value is invalid, and shows them in a message box.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Ixritra.GX.Controls.Helpers;

namespace Ixritra.GX.Controls
{
    /// <summary>
    /// A dialog that shows its WizardPages one at a time, with Back, Next, Finish and Cancel.
    /// Next and Finish validate the current page; the INI components registered by the controls
    /// are refreshed by InitializeForm.
    /// </summary>
    [Translation("core", "GX/Controls")]
    public partial class BaseWizard : BaseForm
    {
        /// <summary>
        /// Duplicates are kept out by RegisterINIComponent, so InitializeForm refreshes each
        /// registered component once.
        /// </summary>
        private readonly List<INI> inis = new List<INI>();
        private readonly List<WizardPage> m_pages = new List<WizardPage>();
        private int m_iCurrentPage = -1;
        private readonly Label m_lblTitle = new Label { Dock = DockStyle.Top, Font = new Font(SystemFonts.DefaultFont, FontStyle.Bold), Height = 20 };
        private readonly Label m_lblSubTitle = new Label { Dock = DockStyle.Top, Height = 32 };
        private readonly ButtonControl m_btnBack = new ButtonControl { Name = "m_btnBack", Text = "< Back" };
        private readonly ButtonControl m_btnNext = new ButtonControl { Name = "m_btnNext", Text = "Next >" };
        private readonly ButtonControl m_btnFinish = new ButtonControl { Name = "m_btnFinish", Text = "Finish" };
        private readonly ButtonControl m_btnCancel = new ButtonControl { Name = "m_btnCancel", Text = "Cancel", DialogResult = DialogResult.Cancel };
        /// <summary>
        /// Right-to-left flow shows the buttons, which are added Cancel first, as Back, Next,
        /// Finish, Cancel from left to right.
        /// </summary>
        private readonly FlowLayoutPanel m_buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, Height = 36 };

        public BaseWizard() : this(IntPtr.Zero) { }

        public BaseWizard(IntPtr pGeo) : base(pGeo)
        {
            m_buttons.Controls.AddRange(new Control[] { m_btnCancel, m_btnFinish, m_btnNext, m_btnBack });
            Controls.Add(m_buttons);
            Controls.Add(m_lblSubTitle);
            // Added last, the title is docked first, so it takes the top edge above the subtitle.
            Controls.Add(m_lblTitle);
            // SetPage ignores out-of-range indices, so Back on page 0 does nothing.
            m_btnBack.Click += delegate { SetPage(m_iCurrentPage - 1); };
            m_btnNext.Click += delegate { if (bValidateDialog(m_iCurrentPage)) SetPage(m_iCurrentPage + 1); };
            // Finish validates every page, hidden ones included, and UpdateState never changes its
            // Enabled, so it can be pressed from any page.
            m_btnFinish.Click += delegate { if (bValidateDialog(-1)) { DialogResult = DialogResult.OK; Close(); } };
            CancelButton = m_btnCancel;
        }

        /// <summary>
        /// The wizard's pages, in order.
        /// </summary>
        public List<WizardPage> Pages
        {
            get { return m_pages; }
        }

        /// <summary>
        /// The index of the page shown, or -1 before the first is shown.
        /// </summary>
        public int CurrentPage
        {
            get { return m_iCurrentPage; }
        }

        public void RegisterINIComponent(INI ini)
        {
            if (!inis.Contains(ini))
                inis.Add(ini);
        }

        /// <summary>
        /// Shows the page at iPage and hides the others.
        /// </summary>
        public void SetPage(int iPage)
        {
            // Out-of-range calls change nothing: Next from the last of 3 pages asks for index 3
            // and is ignored.
            if (iPage < 0 || iPage >= m_pages.Count)
                return;
            m_iCurrentPage = iPage;
            for (int i = 0; i < m_pages.Count; i++)
            {
                WizardPage page = m_pages[i];
                // Pages are adopted lazily on the first SetPage after they join Pages, each added
                // once.
                if (page.Parent != this)
                {
                    page.Dock = DockStyle.Fill;
                    Controls.Add(page);
                    // Fill-docked controls need the front z-order position to be laid out last,
                    // taking only the space the title, subtitle and buttons leave.
                    page.BringToFront();
                }
                page.Visible = i == iPage;
            }
            m_lblTitle.Text = m_pages[iPage].Title;
            m_lblSubTitle.Text = m_pages[iPage].SubTitle;
            UpdateState();
        }

        /// <summary>
        /// Enables the buttons for the page shown.
        /// </summary>
        protected virtual void UpdateState()
        {
            m_btnBack.Enabled = m_iCurrentPage > 0;
            // With 3 pages, page 2 gives 2 < 2, false, so Next is off on the last page.
            m_btnNext.Enabled = m_iCurrentPage < m_pages.Count - 1;
        }

        /// <summary>
        /// Refreshes the registered INI components' controls.
        /// </summary>
        protected override void InitializeForm()
        {
            foreach (INI ini in inis)
                ini.RefreshControls();
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // Refreshing the INI components before SetPage(0) means the first page appears already
            // holding their values.
            InitializeForm();
            SetPage(0);
        }

        /// <summary>
        /// Validates the controls of page iPage (all pages for -1).
        /// </summary>
        public virtual bool bValidateDialog(int iPage, ref string strINIError, bool bUseErrorProvider)
        {
            // &= keeps checking after a failure, so every selected page adds its messages; an
            // iPage other than -1 outside 0..Count-1 checks nothing and returns true.
            bool bRet = true;
            for (int i = 0; i < m_pages.Count; i++)
                if (iPage == -1 || i == iPage)
                    bRet &= bValidateContainer(m_pages[i], ref strINIError);
            return bRet;
        }

        public bool bValidateDialog(int iPage)
        {
            string strINIError = string.Empty;
            bool bRet = bValidateDialog(iPage, ref strINIError, true);
            if (!bRet && strINIError.Length > 0)
                MessageBox.Show(this, strINIError, Text);
            return bRet;
        }

        private static bool bValidateContainer(Control cont, ref string strINIError)
        {
            bool bRet = true;
            foreach (Control ctrl in cont.Controls)
            {
                string strErrMessage = string.Empty;
                // Enabled reads false for children of a disabled control, so although the
                // recursion below reaches them, they are never checked.
                if (ctrl.Enabled && ctrl is BaseControl && !((BaseControl)ctrl).bIsValid(ref strErrMessage))
                {
                    bRet = false;
                    if (strINIError.Length > 0)
                        strINIError += "\n";
                    // The message names the control by its Name, not its visible label, with one
                    // message per line.
                    strINIError += string.Format(TranslateForm._n("Invalid value for {0} : {1}"), ctrl.Name, strErrMessage);
                }
                bRet &= bValidateContainer(ctrl, ref strINIError);
            }
            return bRet;
        }
    }
}
