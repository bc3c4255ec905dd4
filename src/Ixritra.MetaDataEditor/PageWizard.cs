/*
 * Shows metadata pages one at a time in a PageCollection. A side list holds one button for each
 * visible page, and previous/next buttons sit below the page. PageController holds the page order,
 * the current page and section visibility. Every navigation path first moves the controller and
 * then calls RefreshPage, which shows that page and updates the buttons. The side list is rebuilt
 * whenever Panel1 resizes or a section's visibility changes. pcPages is created in the Load
 * handler, so Open, bSave, bValidate and Dispose need Load to have run first.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Security.Cryptography;
using System.Windows.Forms;
using System.Xml;
using Ixritra.MetaDataEditor.Template;

namespace Ixritra.MetaDataEditor
{
    /// <summary>
    /// Hosts a PageCollection beside a side list of page buttons, with previous/next buttons; page
    /// order and visibility come from the PageController.
    /// </summary>
    internal class PageWizard : UserControl
    {

        #region Fields

        /// <summary>
        /// Created in the constructor after InitializeComponent, so it is still null while
        /// InitializeComponent runs.
        /// </summary>
        protected PageController m_oPageController;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.SplitContainer splitContainer1;
        /// <summary>
        /// Not built by InitializeComponent; it stays null until PageWizard_Load, and stays null in
        /// design mode.
        /// </summary>
        private PageCollection pcPages;
        private System.Windows.Forms.Panel pControls;
        private System.Windows.Forms.Panel pSpacing;
        private System.Windows.Forms.Panel pPage;
        private System.Windows.Forms.Panel pBorderBottom;
        private System.Windows.Forms.Button bPrevious;
        private System.Windows.Forms.Button bNext;

        #endregion

        #region Events

        /// <summary>
        /// Raised whenever the page collection reports an edit, so the host can flag the document
        /// as changed.
        /// </summary>
        public event MarkAsDirtyHandler MarkAsDirty;
        /// <summary>
        /// Sends a fresh empty EventArgs; nothing happens when no handler is attached.
        /// </summary>
        protected virtual void OnMarkAsDirtyChanged()
        {
            if (MarkAsDirty != null)
                MarkAsDirty(this, new EventArgs());
        }
        public event ExtentsHandler Extents_Retrieve;
        public event EventHandler<DatasetTypeArgs> DatasetType_Retrieve;
        /// <summary>
        /// Extent, dataset-type and translation requests from the pages are re-raised unchanged,
        /// with this wizard as sender.
        /// </summary>
        protected virtual void OnExtentsRetrieve(ExtentsRetrieveArgs e)
        {
            if (Extents_Retrieve != null)
                Extents_Retrieve(this, e);
        }
        protected virtual void OnDatasetTypeRetrieve(DatasetTypeArgs e)
        {
            DatasetType_Retrieve?.Invoke(this, e);
        }
        public event TextTranslateHandler Text_Translate;
        protected virtual void OnTextTranslate(TextTranslateArgs e)
        {
            if (Text_Translate != null)
                Text_Translate(this, e);
        }

        #endregion

        #region Properties

        /// <summary>
        /// Returns the same controller instance the wizard navigates with. A page change made
        /// through it shows on screen only after a wizard action calls RefreshPage or
        /// DisplayPageList.
        /// </summary>
        public PageController Controller
        {
            get { return this.m_oPageController; }
        }

        #endregion

        #region Constructor

        public PageWizard()
        {
            this.components = null; 
            InitializeComponent();
            // Panel1 Resize may already have run DisplayPageList during InitializeComponent, which
            // is why that method checks for a null controller.
            this.m_oPageController = new PageController();
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Hides the base Dispose, so it runs only when called through a PageWizard reference. It
        /// requires Load to have run, since pcPages is created there.
        /// </summary>
        public new void Dispose()
        {
            this.pcPages.Dispose();
            base.Dispose();
        }
        /// <summary>
        /// The value reported here can be passed back to SetSplitter to restore the layout.
        /// </summary>
        public void GetSplitter(out int iSplitter)
        {
            iSplitter = this.splitContainer1.SplitterDistance;
        }
        public void SetSplitter(int iSplitter)
        {
            // The SplitContainer setter throws for a distance outside the allowed range; such a
            // value is dropped and the current distance kept.
            try
            {
                this.splitContainer1.SplitterDistance = iSplitter;
            }
            catch { }
        }
        /// <summary>
        /// Uses the controller's full page list, not the visible list, and passes bNew and the
        /// multi-dataset flag to each page. The current page and the buttons are left unchanged.
        /// </summary>
        public void Open(XmlDocument oDoc, bool bNew, bool bMultiDatasetDisplay)
        {
            IList<string> pageList;
            IList<string> titleList;
            this.m_oPageController.GetPageList(out pageList, out titleList);
            // Every page is opened, hidden ones included, so a page shown later already holds its
            // data.
            foreach (string pageName in pageList)
            {
                this.pcPages.Open(oDoc, pageName, bNew, bMultiDatasetDisplay);
            }
        }
      
        /// <summary>
        /// Only visible pages are written to oDoc, so hidden pages contribute nothing. An empty
        /// visible list returns true.
        /// </summary>
        public bool bSave(XmlDocument oDoc)
        {
            IList<string> pageList;
            IList<string> titleList;

            this.m_oPageController.GetVisiblePageList(out pageList, out titleList);
            // Stops at the first page that fails; pages after it are not saved.
            foreach (string pageName in pageList)
            {
                if (!this.pcPages.bSave(oDoc, pageName))
                {
                    return false;
                }
            }
            return true;
        }
        /// <summary>
        /// bMultipleDatasets is passed through to each page's validation. The return value of
        /// bSetPage is ignored, and RefreshPage still runs for the failing page.
        /// </summary>
        public bool bValidate(bool bMultipleDatasets = false)
        {
            IList<string> pageList;
            IList<string> titleList;
            bool bResult = true;
            bool bFocus = false;

            this.m_oPageController.GetVisiblePageList(out pageList, out titleList);
            // All visible pages are validated even after a failure, but only the first failing
            // page is brought into view.
            foreach (string pageName in pageList)
            {
                if (!this.pcPages.bValidate(pageName, bMultipleDatasets))
                {
                    bResult = false;
                    if (!bResult && !bFocus)
                    {
                        bFocus = true;
                        this.m_oPageController.bSetPage(pageName);
                        this.RefreshPage();
                    }
                }
            }
            return bResult;
        }
        /// <summary>
        /// The first page is taken from the base section of the SingleDataset instance, not from
        /// the controller's list. If bSetPage rejects it, RefreshPage still runs and redraws the
        /// current page.
        /// </summary>
        public void SelectFirstPage()
        {
            m_oPageController.bSetPage(SingleDataset.Instance.BaseSection.GetPage(0));
            this.RefreshPage();
        }

        #endregion
        
        #region Protected Methods

        /// <summary>
        /// Redraws everything after a page change: the collection, the arrow states and the side
        /// button colours. It recolours the existing buttons but never adds or removes any.
        /// </summary>
        protected void RefreshPage()
        {
            
            string sPage = this.m_oPageController.GetPage();
            this.pcPages.Set(sPage);

            // With a single visible page both buttons end up disabled.
            this.bNext.Enabled = true;
            this.bPrevious.Enabled = true;

            if (this.m_oPageController.bIsFirstPage())
                this.bPrevious.Enabled = false;
            if (this.m_oPageController.bIsLastPage())
                this.bNext.Enabled = false;

                // The current page's button is shaded Control and all others Window, matching the
                // Panel1 background.
                foreach (Control oControl in this.splitContainer1.Panel1.Controls)
                {
                    if (oControl is Button)
                    {
                        ((Button)oControl).BackColor = SystemColors.Window;
                        if (oControl.Tag != null &&
                            oControl.Tag is string &&
                            sPage == (string)oControl.Tag)
                        {
                            ((Button)oControl).BackColor = SystemColors.Control;
                        }
                    }
                }
        }

        /// <summary>
        /// Rebuilds the side buttons from the controller's visible page list, highlighting the
        /// current page the same way RefreshPage does.
        /// </summary>
        protected void DisplayPageList()
        {
            IList<string> pageList;
            IList<string> titleList;
            int lSize = this.splitContainer1.Panel1.Controls.Count;
            int i = 0;
            // Removes only the old page buttons. i stays put after a removal because later
            // controls shift down; j bounds the loop by the original count. Example: [Button,
            // Label, Button] removes index 0, steps past the Label, then removes index 1.
            for (int j = 0; j < lSize; j++)
            {
                if (this.splitContainer1.Panel1.Controls[i] is Button)
                {
                    Control oOld = this.splitContainer1.Panel1.Controls[i];
                    this.splitContainer1.Panel1.Controls.RemoveAt(i);
                    oOld.Dispose();
                }
                else
                    i++;
            }

            // Panel1 Resize can fire inside InitializeComponent, before the constructor assigns
            // the controller.
            if (null == this.m_oPageController)
                return;

            this.m_oPageController.GetVisiblePageList(out pageList, out titleList);

            for (int c = 0; c < pageList.Count; c++)
            {
                Button oButton = new Button();
                // The Tag holds the page name, which Page_Click sends to the controller and
                // RefreshPage uses to find the current page's button.
                oButton.Name = String.Format("b{0}", pageList[c]);
                oButton.Text = titleList[c];
                oButton.AutoSize = false;
                oButton.Tag = pageList[c];
                if (this.m_oPageController.GetPage() == pageList[c])
                    oButton.BackColor = SystemColors.Control;
                oButton.Anchor = AnchorStyles.Left | AnchorStyles.Right;
                // Five pixels of margin on each side. Example: with Panel1 148 wide the button is
                // 138 wide and Left is 74 - 69 = 5.
                oButton.Width = this.splitContainer1.Panel1.Width - 10;
                // Buttons are stacked 2 pixels apart below a 10 pixel top margin; with the default
                // height of 23 the third button (c = 2) sits 60 below Panel1.Top.
                oButton.Top = this.splitContainer1.Panel1.Top + 10 + (c * (oButton.Height + 2));
                oButton.Left = this.splitContainer1.Panel1.Left + ((this.splitContainer1.Panel1.Width / 2) - (oButton.Width / 2));
                // Each rebuilt button gets a new handler; the old buttons and their handlers were
                // disposed above.
                oButton.Click += new EventHandler(this.Page_Click);
                this.splitContainer1.Panel1.Controls.Add(oButton);
            }
        }


        #endregion

        #region Event Handlers
        /// <summary>
        /// Builds the collection, puts it in pPage and hooks up its events. Pages can be opened,
        /// saved or validated only after this has run.
        /// </summary>
        public void PageWizard_Load(object sender, EventArgs e)
        {
            // The page collection is not built in the designer.
            if (this.DesignMode)
                return;

            this.pcPages = new PageCollection();

            // The page panel must hold only the collection, which fills it.
            this.pPage.Controls.Clear();
            this.pcPages.AutoSize = true;
            this.pcPages.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.pcPages.BackColor = System.Drawing.SystemColors.ControlLight;
            this.pcPages.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pcPages.Location = new System.Drawing.Point(0, 23);
            this.pcPages.Name = "pcPages";
            this.pcPages.Size = new System.Drawing.Size(353, 419);
            this.pcPages.TabIndex = 3;
            // A visibility change rebuilds the side list. Dirty, translation, extent and
            // dataset-type events are re-raised through this wizard's own events.
            this.pcPages.SectionVisible_Changed += new SectionVisibleHandler(this.SectionVisible_Changed);
            this.pcPages.MarkAsDirty_Changed += new MarkAsDirtyHandler(this.MarkAsDirty_Changed);
            this.pcPages.Text_Translate += new TextTranslateHandler(this.TextTranslate);
            this.pcPages.Extents_Retrieve += new ExtentsHandler(this.ExtentsRetrieve);
            this.pcPages.DatasetType_Retrieve += new EventHandler<DatasetTypeArgs>(this.DatasetTypeRetrieve);
            this.pPage.Controls.Add(this.pcPages);

        }

        /// <summary>
        /// There is no first-page check here, unlike pbNext_Click; bPrevious is disabled on the
        /// first page by RefreshPage.
        /// </summary>
        private void pbPrev_Click(object sender, System.EventArgs e)
        {
            this.m_oPageController.Previous();
            this.RefreshPage();
        }
        /// <summary>
        /// bNext is already disabled on the last page; this check also stops a stray click from
        /// calling Next there.
        /// </summary>
        private void pbNext_Click(object sender, System.EventArgs e)
        {
            if (m_oPageController.bIsLastPage())
                return;

            this.m_oPageController.Next();
            this.RefreshPage();
        }

        /// <summary>
        /// The redraw happens only when the controller accepts the page named in the button's Tag.
        /// </summary>
        private void Page_Click(object sender, EventArgs e)
        {
            Button oButton = (Button)sender;
            if (m_oPageController.bSetPage((string)oButton.Tag))
                this.RefreshPage();
        }


        /// <summary>
        /// The sorted list goes to the controller unchanged; the controller decides which pages
        /// become visible.
        /// </summary>
        private void SectionVisible_Changed(object sender, SortedList<string, bool> e)
        {
            m_oPageController.SetSectionVisibility(e);
            // A visibility change alters the visible page list, so the side buttons are rebuilt.
            this.DisplayPageList();
        }
        private void MarkAsDirty_Changed(object sender, EventArgs e)
        {
            OnMarkAsDirtyChanged();
        }

        /// <summary>
        /// Rebuilding on resize recomputes button widths from the new Panel1 width, since each
        /// button is sized from that width when it is created.
        /// </summary>
        private void splitContainer1_Panel1_Resize(object sender, EventArgs e)
        {
            if (this.DesignMode)
                return;

            this.DisplayPageList();
        }
        private void ExtentsRetrieve(object sender, ExtentsRetrieveArgs e)
        {
            this.OnExtentsRetrieve(e);
        }

        private void DatasetTypeRetrieve(object sender, DatasetTypeArgs e)
        {
            this.OnDatasetTypeRetrieve(e);
        }

        private void TextTranslate(object sender, TextTranslateArgs e)
        {
            this.OnTextTranslate(e);
        }

        #endregion

        #region Component Designer generated code

        /// <summary>
        /// The public Dispose() above reaches this through base.Dispose(), after it has already
        /// disposed pcPages.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Panel1 is left empty here; its page buttons are added at run time by DisplayPageList.
        /// Panel2 stacks pSpacing at the top, pPage filling the middle and pControls with the arrow
        /// buttons at the bottom, and pBorderBottom runs under the whole split. The arrow images
        /// are loaded from the control's resources, and the splitter starts at 148.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PageWizard));
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.pPage = new System.Windows.Forms.Panel();
            this.pSpacing = new System.Windows.Forms.Panel();
            this.pControls = new System.Windows.Forms.Panel();
            this.bPrevious = new System.Windows.Forms.Button();
            this.bNext = new System.Windows.Forms.Button();
            this.pBorderBottom = new System.Windows.Forms.Panel();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.pControls.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            this.splitContainer1.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.BackColor = System.Drawing.SystemColors.Window;
            this.splitContainer1.Panel1.Resize += new System.EventHandler(this.splitContainer1_Panel1_Resize);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.pPage);
            this.splitContainer1.Panel2.Controls.Add(this.pSpacing);
            this.splitContainer1.Panel2.Controls.Add(this.pControls);
            this.splitContainer1.Size = new System.Drawing.Size(505, 476);
            this.splitContainer1.SplitterDistance = 148;
            this.splitContainer1.TabIndex = 0;
            // 
            // pPage
            // 
            this.pPage.BackColor = System.Drawing.SystemColors.ControlLight;
            this.pPage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pPage.Location = new System.Drawing.Point(0, 10);
            this.pPage.Name = "pPage";
            this.pPage.Size = new System.Drawing.Size(353, 430);
            this.pPage.TabIndex = 3;
            // 
            // pSpacing
            // 
            this.pSpacing.BackColor = System.Drawing.SystemColors.ControlLight;
            this.pSpacing.Dock = System.Windows.Forms.DockStyle.Top;
            this.pSpacing.Location = new System.Drawing.Point(0, 0);
            this.pSpacing.Name = "pSpacing";
            this.pSpacing.Size = new System.Drawing.Size(353, 10);
            this.pSpacing.TabIndex = 7;
            // 
            // pControls
            // 
            this.pControls.BackColor = System.Drawing.SystemColors.ControlLight;
            this.pControls.Controls.Add(this.bPrevious);
            this.pControls.Controls.Add(this.bNext);
            this.pControls.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pControls.Location = new System.Drawing.Point(0, 440);
            this.pControls.Name = "pControls";
            this.pControls.Size = new System.Drawing.Size(353, 36);
            this.pControls.TabIndex = 6;
            // 
            // bPrevious
            // 
            this.bPrevious.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.bPrevious.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.bPrevious.BackColor = System.Drawing.Color.Transparent;
            this.bPrevious.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.bPrevious.FlatAppearance.BorderSize = 0;
            this.bPrevious.FlatAppearance.MouseDownBackColor = System.Drawing.SystemColors.ControlLightLight;
            this.bPrevious.FlatAppearance.MouseOverBackColor = System.Drawing.SystemColors.ControlLightLight;
            this.bPrevious.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bPrevious.Image = ((System.Drawing.Image)(resources.GetObject("bPrevious.Image")));
            this.bPrevious.Location = new System.Drawing.Point(282, 5);
            this.bPrevious.Margin = new System.Windows.Forms.Padding(2);
            this.bPrevious.Name = "bPrevious";
            this.bPrevious.Size = new System.Drawing.Size(25, 25);
            this.bPrevious.TabIndex = 6;
            this.bPrevious.UseVisualStyleBackColor = false;
            this.bPrevious.Click += new System.EventHandler(this.pbPrev_Click);
            // 
            // bNext
            // 
            this.bNext.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.bNext.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.bNext.BackColor = System.Drawing.Color.Transparent;
            this.bNext.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.bNext.FlatAppearance.BorderSize = 0;
            this.bNext.FlatAppearance.MouseDownBackColor = System.Drawing.SystemColors.ControlLightLight;
            this.bNext.FlatAppearance.MouseOverBackColor = System.Drawing.SystemColors.ControlLightLight;
            this.bNext.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bNext.Image = ((System.Drawing.Image)(resources.GetObject("bNext.Image")));
            this.bNext.Location = new System.Drawing.Point(310, 5);
            this.bNext.Margin = new System.Windows.Forms.Padding(2);
            this.bNext.Name = "bNext";
            this.bNext.Size = new System.Drawing.Size(25, 25);
            this.bNext.TabIndex = 7;
            this.bNext.UseVisualStyleBackColor = false;
            this.bNext.Click += new System.EventHandler(this.pbNext_Click);
            // 
            // pBorderBottom
            // 
            this.pBorderBottom.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.pBorderBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pBorderBottom.Location = new System.Drawing.Point(0, 476);
            this.pBorderBottom.Name = "pBorderBottom";
            this.pBorderBottom.Size = new System.Drawing.Size(505, 4);
            this.pBorderBottom.TabIndex = 7;
            // 
            // PageWizard
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.pBorderBottom);
            this.Name = "PageWizard";
            this.Size = new System.Drawing.Size(505, 480);
            this.Load += new System.EventHandler(this.PageWizard_Load);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.pControls.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

    }
}
