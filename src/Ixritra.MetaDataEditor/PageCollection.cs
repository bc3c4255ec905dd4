using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml;

namespace Ixritra.MetaDataEditor
{
    /// <summary>
    /// UserControl to hold one or more pages available to the wizard.
    /// The wizard form handles all tasks peculiar to the wizard, and
    /// delegates all other tasks to the wizard page class.
    /// </summary>
    internal partial class PageCollection : UserControl
    {

        /// <summary>
        /// Contains the pages
        /// </summary>
        private pSingleDatasetData cpSingleDatasetData;
        private pSingleDatasetGeneral cpSingleDatasetGeneral;
        private pSingleDatasetLocation cpSingleDatasetLocation;

        /// <summary>
        /// These return the same page instances that Set, Open, bSave and bValidate act on.
        /// </summary>
        public pSingleDatasetData GetpSingleDatasetData
        {
            get { return this.cpSingleDatasetData; }
        }

        public pSingleDatasetGeneral GetpSingleDatasetGeneral
        {
            get { return this.cpSingleDatasetGeneral; }
        }

        public pSingleDatasetLocation GetpSingleDatasetLocation
        {
            get { return this.cpSingleDatasetLocation; }
        }

        /// <summary>
        /// Constructor
        /// </summary>
        public PageCollection()
        {
            // InitializeComponent must run first because it creates the three pages that every
            // following line dereferences.
            this.InitializeComponent();

            // These two lines leave the page hidden, as InitializeComponent already did. Keep them
            // together: without the second line this page would show over the others, since all
            // three fill the same area.
            this.cpSingleDatasetData.Visible = true;
            this.cpSingleDatasetData.Visible = false;
            // All three pages are wired to the same forwarding handlers, so the host gets one
            // stream of events whichever page raised them.
            this.cpSingleDatasetData.SectionVisible_Changed += new SectionVisibleHandler(this.SectionVisibleChanged);
            this.cpSingleDatasetData.MarkAsDirty_Changed += new MarkAsDirtyHandler(this.MarkAsDirtyChanged);
            this.cpSingleDatasetData.Extents_Retrieve += new ExtentsHandler(this.ExtentsRetrieve);
            this.cpSingleDatasetData.Text_Translate += new TextTranslateHandler(this.TextTranslate);
            this.cpSingleDatasetData.DatasetType_Retrieve += new EventHandler<DatasetTypeArgs>(this.DatasetTypeRetrieve);

            this.cpSingleDatasetGeneral.Visible = true;
            this.cpSingleDatasetGeneral.Visible = false;
            this.cpSingleDatasetGeneral.SectionVisible_Changed += new SectionVisibleHandler(this.SectionVisibleChanged);
            this.cpSingleDatasetGeneral.MarkAsDirty_Changed += new MarkAsDirtyHandler(this.MarkAsDirtyChanged);
            this.cpSingleDatasetGeneral.Extents_Retrieve += new ExtentsHandler(this.ExtentsRetrieve);
            this.cpSingleDatasetGeneral.Text_Translate += new TextTranslateHandler(this.TextTranslate);
            this.cpSingleDatasetGeneral.DatasetType_Retrieve += new EventHandler<DatasetTypeArgs>(this.DatasetTypeRetrieve);

            this.cpSingleDatasetLocation.Visible = true;
            this.cpSingleDatasetLocation.Visible = false;
            this.cpSingleDatasetLocation.SectionVisible_Changed += new SectionVisibleHandler(this.SectionVisibleChanged);
            this.cpSingleDatasetLocation.MarkAsDirty_Changed += new MarkAsDirtyHandler(this.MarkAsDirtyChanged);
            this.cpSingleDatasetLocation.Extents_Retrieve += new ExtentsHandler(this.ExtentsRetrieve);
            this.cpSingleDatasetLocation.Text_Translate += new TextTranslateHandler(this.TextTranslate);
            this.cpSingleDatasetLocation.DatasetType_Retrieve += new EventHandler<DatasetTypeArgs>(this.DatasetTypeRetrieve);
        }

        /// <summary>
        /// Release resources
        /// </summary>
        public new void Dispose()
        {
            // This method hides Control.Dispose with new rather than overriding it, so a call
            // through a Control or IDisposable reference skips it and reaches only Dispose(bool).
            this.cpSingleDatasetData.Dispose();
            this.cpSingleDatasetGeneral.Dispose();
            this.cpSingleDatasetLocation.Dispose();

            base.Dispose();
        }

        /// <summary>
        /// Hide or show the pages based on strPage name
        /// </summary>
        /// <param name="strPage">Name of page to show</param>
        public void Set(string strPage)
        {
            /// Sections
            this.cpSingleDatasetData.Visible = false;
            this.cpSingleDatasetGeneral.Visible = false;
            this.cpSingleDatasetLocation.Visible = false;

            // All pages were hidden above, so at most one is visible afterwards, and a name
            // matching no page leaves the panel empty. The match is case-sensitive against the
            // runtime type name, such as "pSingleDatasetData", not the control Name
            // "cpSingleDatasetData".
            if (strPage == this.cpSingleDatasetData.GetType().Name)
                this.cpSingleDatasetData.Visible = true;

            if (strPage == this.cpSingleDatasetGeneral.GetType().Name)
                this.cpSingleDatasetGeneral.Visible = true;

            if (strPage == this.cpSingleDatasetLocation.GetType().Name)
                this.cpSingleDatasetLocation.Visible = true;
        }

        /// <summary>
        /// Save the data in the page to the xmldocument
        /// </summary>
        /// <param name="oDoc">Open ISO xml document</param>
        /// <param name="strPage">Name of page to save</param>
        /// <returns>True on success, else false</returns>
        public bool bSave(XmlDocument oDoc, string strPage)
        {
            if (strPage == this.cpSingleDatasetData.GetType().Name)
                return this.cpSingleDatasetData.bSave(oDoc);
            if (strPage == this.cpSingleDatasetGeneral.GetType().Name)
                return this.cpSingleDatasetGeneral.bSave(oDoc);
            if (strPage == this.cpSingleDatasetLocation.GetType().Name)
                return this.cpSingleDatasetLocation.bSave(oDoc);
            // A name matching no page saves nothing and reports failure.
            return false;
        }

        /// <summary>
        /// Open the page, and display the data in the xmldocument
        /// </summary>
        /// <param name="oDoc">Open ISO xml document</param>
        /// <param name="strPage">Name of page to open</param>
        /// <param name="bNew">True if data are new (not retrieved from ISO file)</param>
        public void Open(XmlDocument oDoc, string strPage, bool bNew, bool bDisplayMultipleDataPackages)
        {
            /// Display new or saved data
            if (strPage == this.cpSingleDatasetData.GetType().Name)
                this.cpSingleDatasetData.Open(oDoc, bNew, bDisplayMultipleDataPackages);

            // Separate ifs act like else-if here because the three type names differ; a name
            // matching no page opens nothing and the call silently does nothing.
            if (strPage == this.cpSingleDatasetGeneral.GetType().Name)
                this.cpSingleDatasetGeneral.Open(oDoc, bNew, bDisplayMultipleDataPackages);

            if (strPage == this.cpSingleDatasetLocation.GetType().Name)
                this.cpSingleDatasetLocation.Open(oDoc, bNew, bDisplayMultipleDataPackages);
        }

        /// <summary>
        /// Validate fields in Page
        /// </summary>
        /// <param name="strPage">Name of page to validate</param>
        /// <returns>True if valid, else false</returns>
        public bool bValidate(string strPage, bool bMultipleDatasets = false)
        {
            if (strPage == this.cpSingleDatasetData.GetType().Name)
                return this.cpSingleDatasetData.bValidate(bMultipleDatasets);

            if (strPage == this.cpSingleDatasetGeneral.GetType().Name)
                return this.cpSingleDatasetGeneral.bValidate(bMultipleDatasets);

            if (strPage == this.cpSingleDatasetLocation.GetType().Name)
                return this.cpSingleDatasetLocation.bValidate(bMultipleDatasets);

            // Unlike bSave, a name matching no page counts as valid, so it never blocks the
            // caller.
            return true;
        }

        private void SectionVisibleChanged(object sender, SortedList<string, bool> e)
        {
            // The page's sender is replaced by this collection, so listeners see the
            // PageCollection; extents, dataset type and text translation forward the same way.
            this.OnSectionVisibleChanged(e);
        }

        private void MarkAsDirtyChanged(object sender, EventArgs e)
        {
            // Here the original page is kept as sender, unlike the other forwarded events, so a
            // listener can tell which page became dirty.
            this.OnMarkAsDirtyChanged(sender);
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

        #region Handlers for eventargs classes
        /// <summary>
        /// Handler for SectionVisible_Changed
        /// </summary>
        public event SectionVisibleHandler SectionVisible_Changed;

        /// <summary>
        /// Handler for SectionVisible_Changed changes
        /// </summary>
        /// <param name="e">Contains the section names and a flag whether to display it as visible</param>
        protected virtual void OnSectionVisibleChanged(SortedList<string, bool> e)
        {
            /// Pass along the event
            if (this.SectionVisible_Changed != null)
            {
                this.SectionVisible_Changed(this, e);
            }
        }

        /// <summary>
        /// Handler for MarkAsDirty_Changed
        /// </summary>
        public event MarkAsDirtyHandler MarkAsDirty_Changed;

        /// <summary>
        /// Handler for MarkAsDirty_Changed
        /// </summary>
        /// <param name="o">Object that triggered event</param>
        protected virtual void OnMarkAsDirtyChanged(object o)
        {
            /// Pass along the event
            if (this.MarkAsDirty_Changed != null)
            {
                // A new, empty EventArgs is raised; the args the page sent are not passed on.
                this.MarkAsDirty_Changed(o, new EventArgs());
            }
        }

        /// <summary>
        /// Handler for Extent_Retreive
        /// </summary>
        public event ExtentsHandler Extents_Retrieve;

        /// <summary>
        /// Handler for ExtentsHandler
        /// </summary>
        /// <param name="e"></param>
        protected virtual void OnExtentsRetrieve(ExtentsRetrieveArgs e)
        {
            /// Pass along the event
            if (this.Extents_Retrieve != null)
            {
                this.Extents_Retrieve(this, e);
            }
        }

        /// <summary>
        /// Handler for DatasetType_Retrieve
        /// </summary>
        public event EventHandler<DatasetTypeArgs> DatasetType_Retrieve;

        /// <summary>
        /// Handler for DatasetType_Retrieve
        /// </summary>
        /// <param name="e"></param>
        protected virtual void OnDatasetTypeRetrieve(DatasetTypeArgs e)
        {
            /// Pass along the event
            if (this.DatasetType_Retrieve != null)
            {
                this.DatasetType_Retrieve(this, e);
            }
        }

        /// <summary>
        /// Handler for TextTranslateHandlerEventArgs
        /// </summary>
        public event TextTranslateHandler Text_Translate;

        /// <summary>
        /// Handler for TextTranslateHandlerEventArgs
        /// </summary>
        /// <param name="e"></param>
        protected virtual void OnTextTranslate(TextTranslateArgs e)
        {
            /// Pass along the event
            if (this.Text_Translate != null)
            {
                this.Text_Translate(this, e);
            }
        }
        #endregion

    }
}
