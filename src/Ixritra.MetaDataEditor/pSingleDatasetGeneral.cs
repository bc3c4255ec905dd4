/*
 * Builds the General page of the metadata editor: dataset name, purpose, a three-level theme
 * cascade, file format, web link and abstract. Load fills the subject and format lists from lookup
 * XML files, and picking a subject or category refills the list below it from the matching lookup
 * file. Open reads an XmlDocument through the metadata mappings into the controls while m_bInit
 * holds back dirty notices, then raises one notice if it supplied default values. bValidate checks
 * each field through ControlValidation and epValidation, and bSave writes the trimmed text of
 * every control back through the same mapping keys.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Data;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using Ixritra.MetaDataEditor.Mapping;

#pragma warning disable 1591

namespace Ixritra.MetaDataEditor
{
    internal partial class pSingleDatasetGeneral : UserControl
    {
        /// <summary>
        /// True only while Open is filling the controls. Every TextChanged or SelectedIndexChanged
        /// handler reaches OnMarkAsDirtyChanged, which returns early while this is set, so loading
        /// a document does not count as a user edit.
        /// </summary>
        protected bool m_bInit;

        /// <summary>
        /// Gives outside code direct access to the subject list and its bound lookup rows; the
        /// three getters below do the same for category, type and format.
        /// </summary>
        public ComboBox GetddlSubject
        {
            get
            {
                return ddlSubject;
            }
        }

        public ComboBox GetddlCategory
        {
            get
            {
                return ddlCategory;
            }
        }

        public ComboBox GetddlType
        {
            get
            {
                return ddlType;
            }
        }

        public ComboBox GetddlFormat
        {
            get
            {
                return ddlFormat;
            }
        }


        #region SectionVisibleChanged
        /// <summary>
        /// This Event handler looks after the SectionVisible Changed event
        /// </summary>
        public event SectionVisibleHandler SectionVisible_Changed;

        /// <summary>
        /// This function raises the OnSectionVisibleChanged event if there is a handler attached
        /// </summary>
        /// <param name="e"></param>
        protected virtual void OnSectionVisibleChanged(SortedList<string, bool> e)
        {
            // Raises the event only when a handler is attached, so that a control with no
            // subscriber does not fail.
            if (SectionVisible_Changed != null)
            {
                SectionVisible_Changed(this, e);
            }
        }
        #endregion

        #region MarkAsDirtyChanged
        /// <summary>
        /// This Event handler looks after the MarkAsDirty Changed event
        /// </summary>
        public event MarkAsDirtyHandler MarkAsDirty_Changed;

        /// <summary>
        /// This function raises the OnMarkAsDirtyChanged event if there is a handler attached
        /// </summary>
        protected virtual void OnMarkAsDirtyChanged(Control oControl)
        {
            // This runs before the null check, so no handler hears about edits while Open is
            // loading.
            if (m_bInit)
            {
                return;
            }

            if (MarkAsDirty_Changed != null)
            {
                // The sender passed on is the control that changed, not this page, so a listener
                // can tell which field was edited.
                MarkAsDirty_Changed(oControl, new EventArgs());
            }
        }
        #endregion

        #region ExtentsRetrieve
        /// <summary>
        /// This Event handler looks after the Extents Retrieve event
        /// </summary>
        public event ExtentsHandler Extents_Retrieve;

        /// <summary>
        /// This function raises the OnExtentsRetrieve event if there is a handler attached
        /// </summary>
        /// <param name="e"></param>
        protected virtual void OnExtentsRetrieve(ExtentsRetrieveArgs e)
        {
            if (Extents_Retrieve != null)
            {
                Extents_Retrieve(this, e);
            }
        }
        #endregion

        #region DatasetTypeRetrieve
        /// <summary>
        /// This Event handler looks after the DatasetType retrieve event
        /// </summary>
        public event EventHandler<DatasetTypeArgs> DatasetType_Retrieve;

        /// <summary>
        /// This function raises the OnDatasetTypeRetrieve event if there is a handler attached
        /// </summary>
        /// <param name="e"></param>
        protected virtual void OnDatasetTypeRetrieve(DatasetTypeArgs e)
        {
            if (DatasetType_Retrieve != null)
            {
                DatasetType_Retrieve(this, e);
            }
        }

        #endregion

        #region TextTranslate
        /// <summary>
        /// This Event handler looks after the TextTranslate event
        /// </summary>
        public event TextTranslateHandler Text_Translate;

        /// <summary>
        /// This function raises the OnTextTranslate event if there is a handler attached
        /// </summary>
        /// <param name="e"></param>
        protected virtual void OnTextTranslate(TextTranslateArgs e)
        {
            if (Text_Translate != null)
            {
                // A handler is expected to replace e.Text in place; Open reads oFNoext.Text
                // afterwards, so with no subscriber the token text itself ends up in the control.
                Text_Translate(this, e);
            }
        }
        #endregion

        /// <summary>
        /// main constructor
        /// </summary>
        public pSingleDatasetGeneral()
        {
            InitializeComponent();
        }

        /// <summary>
        /// clean up after ourselves
        /// </summary>
        public new void Dispose()
        {
            base.Dispose();
        }

    #region Control_Load Events

    /// <summary>
    /// Binds the lists only when they are still empty, so a second Load does not rebind them or
    /// drop a selection. A missing lookup file or a table with zero rows leaves that list empty.
    /// </summary>
    private void pSingleDatasetGeneral_Load(object sender, EventArgs e)
    {
      string sFile = TableLookupManager.GetLookupFilePath("LKUP_Subject.xml");
      if (ddlSubject.Items.Count==0)
      {

        if (File.Exists(sFile))
        {
          DataTable dt = PageController.LoadTable(sFile);
          if (dt.Rows.Count > 0)
          {
            // DisplayMember and ValueMember are set after DataSource, so the lookup table must
            // have VALUE and ID columns; the change handlers below also read VALUE and ID from
            // each item.
            ddlSubject.DataSource = dt;
            ddlSubject.DisplayMember = "VALUE";
            ddlSubject.ValueMember = "ID";
          }
        }
      }

      string sFile2 = TableLookupManager.GetLookupFilePath("LKUP_DataCategory.xml");
      if (ddlCategory.Items.Count == 0)
      {
        // Category and type get their items only from the cascade in ddlSubject_Changed and
        // ddlCategory_Changed, not from a direct bind here.
        File.Exists(sFile2);
      }

      string sFile3 = TableLookupManager.GetLookupFilePath("LKUP_DataType.xml");
      if (ddlType.Items.Count == 0)
      {
        File.Exists(sFile3);
      }

      string sFile4 = TableLookupManager.GetLookupFilePath("LKUP_DataFormat.xml");
      if (ddlFormat.Items.Count==0)
      {

        if (File.Exists(sFile4))
        {
            DataTable dt = PageController.LoadTable(sFile4);
            if(dt.Rows.Count > 0)
            {
                ddlFormat.DataSource = dt;
                ddlFormat.DisplayMember = "VALUE";
                ddlFormat.ValueMember = "ID";
            }
        }
      }
    }
    #endregion

    #region VisibleChanged Events

    private void pSingleDatasetGeneral_VisibleChanged(object sender, EventArgs e)
    {
      // Each time the page is shown, the caret moves to the end of the dataset name with nothing
      // selected, and that box gets the focus.
      if (Visible)
      {
        tbTitle.SelectionStart = tbTitle.TextLength;
        tbTitle.DeselectAll();
        tbTitle.Focus();
      }
    }
    #endregion

    #region MarkAsDirty Events

    private void tbTitle_Leave(object sender, EventArgs e)
    {
        // On Leave the boolean result is not used; only the effect of the call on epValidation for
        // this control applies. The full check with a result is in bValidate.
        ControlValidation.bValidate(epValidation, tbTitle, false, ControlValidation.DBType.NVarChar);
    }

    private void tbTitle_TextChanged(object sender, EventArgs e)
    {
        OnMarkAsDirtyChanged(tbTitle);
    }

    private void tbPurpose_Leave(object sender, EventArgs e)
    {
        ControlValidation.bValidate(epValidation, tbPurpose, false, ControlValidation.DBType.NVarChar);
    }

    private void tbPurpose_TextChanged(object sender, EventArgs e)
    {
        OnMarkAsDirtyChanged(tbPurpose);
    }

    /// <summary>
    /// This handler is wired to both TextChanged and SelectedIndexChanged, so one pick from the
    /// list can run it twice, and each run reloads the category file. It still runs while m_bInit
    /// is set, so Open's setting of the subject text also rebuilds the category list.
    /// </summary>
    private void ddlSubject_Changed(object sender, EventArgs e)
    {
      OnMarkAsDirtyChanged(ddlSubject);
      DataRowView oRow = null;
      // The designer sets DropDown style, so the match is normally by text: the first item whose
      // VALUE equals the typed text, ignoring case, is used. "roads" therefore matches an item
      // "Roads". Text that matches no item leaves oRow null, and the category list is emptied.
      if (ddlSubject.DropDownStyle==ComboBoxStyle.DropDown)
      {
        foreach (DataRowView oItem in ddlSubject.Items)
        {
          if (String.Compare((string)oItem["VALUE"], ddlSubject.Text, true)==0)
          {
            oRow = oItem;
            break;
          }
        }
      }
      else
      {
        oRow=ddlSubject.SelectedItem as DataRowView;
      }

      if (oRow!=null)
      {
        string sFile = TableLookupManager.GetLookupFilePath("LKUP_DataCategory.xml");
        // The lookup file is read again on each change, so the rows removed below never affect a
        // later filter.
        DataTable dt = PageController.LoadTable(sFile);

        // Only rows whose SubjectID equals the chosen ID are kept. n counts the original rows, and
        // i moves on only past kept rows, because RemoveAt shifts the next row into slot i.
        // Example: SubjectIDs [1,2,1] with ID 1: keep row 0 (i=1), remove row 1, then the old row
        // 2 is at index 1 and is kept (i=2), leaving two rows.
        int i=0;
        for (int n=0, j=dt.Rows.Count;n<j;n++)
        {
          DataRow row=dt.Rows[i];
          string sID=(string)row["SubjectID"];
          if (sID!=(string)oRow["ID"])
          {
            dt.Rows.RemoveAt(i);
            continue;
          }
          i++;
        }

        if (dt.Rows.Count==0)
        {
          // DataSource has to be cleared before Items.Clear, because WinForms does not allow
          // changes to Items while the combo is data bound.
          ddlCategory.DataSource = null;
          ddlCategory.Items.Clear();
          return;
        }
        ddlCategory.DataSource = dt;
        ddlCategory.DisplayMember = "VALUE";
        ddlCategory.ValueMember = "ID";
        // Nothing is preselected in the new category list. That in turn empties the type list
        // below it through ddlCategory_Changed, since a blank category matches no item.
        ddlCategory.SelectedIndex = -1;
      }
      else
      {
        ddlCategory.DataSource = null;
        ddlCategory.Items.Clear();
      }
    }

    private void ddlSubject_Leave(object sender, EventArgs e)
    {
        ControlValidation.bValidate(epValidation, ddlSubject, false, ControlValidation.DBType.NVarChar);
    }

    /// <summary>
    /// Works the same way as ddlSubject_Changed one level down: the category is found by its VALUE
    /// text, and LKUP_DataType.xml is filtered by DataCategoryID to refill the type list.
    /// </summary>
    private void ddlCategory_Changed(object sender, EventArgs e)
    {
      OnMarkAsDirtyChanged(ddlCategory);
      DataRowView oRow = null;
      if (ddlCategory.DropDownStyle==ComboBoxStyle.DropDown)
      {
        foreach (DataRowView oItem in ddlCategory.Items)
        {
          if (String.Compare((string)oItem["VALUE"], ddlCategory.Text, true)==0)
          {
            oRow = oItem;
            break;
          }
        }
      }
      else
      {
        oRow=ddlCategory.SelectedItem as DataRowView;
      }

      if (oRow!=null)
      {
        string sFile = TableLookupManager.GetLookupFilePath("LKUP_DataType.xml");
        DataTable dt = PageController.LoadTable(sFile);

        int i=0;
        for (int n=0, j=dt.Rows.Count;n<j;n++)
        {
          DataRow row=dt.Rows[i];
          string sID=(string)row["DataCategoryID"];
          if (sID!=(string)oRow["ID"])
          {
            dt.Rows.RemoveAt(i);
            continue;
          }
          i++;
        }

        if (dt.Rows.Count==0)
        {
          ddlType.DataSource = null;
          ddlType.Items.Clear();
          return;
        }
        ddlType.DataSource = dt;
        ddlType.DisplayMember = "VALUE";
        ddlType.ValueMember = "ID";
        ddlType.SelectedIndex = -1;
      }
      else
      {
        ddlType.DataSource = null;
        ddlType.Items.Clear();
      }
    }

    private void ddlCategory_Leave(object sender, EventArgs e)
    {
        ControlValidation.bValidate(epValidation, ddlCategory, false, ControlValidation.DBType.NVarChar);
    }

    /// <summary>
    /// Type and format have no lists below them, so they only report the edit.
    /// </summary>
    private void ddlType_Changed(object sender, EventArgs e)
    {
      OnMarkAsDirtyChanged(ddlType);
    }

    private void ddlType_Leave(object sender, EventArgs e)
    {
        ControlValidation.bValidate(epValidation, ddlType, false, ControlValidation.DBType.NVarChar);
    }

    private void ddlFormat_Changed(object sender, EventArgs e)
    {
      OnMarkAsDirtyChanged(ddlFormat);
    }

    private void ddlFormat_Leave(object sender, EventArgs e)
    {
        ControlValidation.bValidate(epValidation, ddlFormat, false, ControlValidation.DBType.NVarChar);
    }

    private void tbWebLink_Leave(object sender, EventArgs e)
    {
        ControlValidation.bValidate(epValidation, tbWebLink, false, ControlValidation.DBType.NVarChar);
    }

    private void tbWebLink_TextChanged(object sender, EventArgs e)
    {
        OnMarkAsDirtyChanged(tbWebLink);
    }

    private void tbAdditionalInfo_Leave(object sender, EventArgs e)
    {
        // The abstract is checked as NText while every other field is checked as NVarChar; the
        // designer also lets this box hold far more text than the others.
        ControlValidation.bValidate(epValidation, tbAdditionalInfo, false, ControlValidation.DBType.NText);
    }

    private void tbAdditionalInfo_TextChanged(object sender, EventArgs e)
    {
        OnMarkAsDirtyChanged(tbAdditionalInfo);
    }
    #endregion

    #region bValidate

    /// <summary>
    /// Checks all eight fields in turn, so every invalid control is flagged rather than only the
    /// first. The result is true only when each checked field passes. With bMultipleDatasets set, a
    /// disabled field is skipped and does not change the result; without it, disabled fields are
    /// checked too.
    /// </summary>
    public bool bValidate(bool bMultipleDatasets = false)
    {
        bool bIsValid = true;

        if ((bMultipleDatasets) && !tbTitle.Enabled)
        {
            bIsValid = true;
        }
        else
        {
            if (!ControlValidation.bValidate(epValidation, tbTitle, false, ControlValidation.DBType.NVarChar))
            {
                bIsValid = false;
            }
        }

        if ((bMultipleDatasets) && !tbPurpose.Enabled)
        {
            // Not checked here; the result of the earlier fields stands.
        }
        else
        {
            if (!ControlValidation.bValidate(epValidation, tbPurpose, false, ControlValidation.DBType.NVarChar))
            {
                bIsValid = false;
            }
        }

        if ((bMultipleDatasets) && !ddlSubject.Enabled)
        {
            // Not checked here; the result of the earlier fields stands.
        }
        else
        {
            if (!ControlValidation.bValidate(epValidation, ddlSubject, false, ControlValidation.DBType.NVarChar))
            {
                bIsValid = false;
            }
        }

        if ((bMultipleDatasets) && !ddlCategory.Enabled)
        {
            // Not checked here; the result of the earlier fields stands.
        }
        else
        {
            if (!ControlValidation.bValidate(epValidation, ddlCategory, false, ControlValidation.DBType.NVarChar))
            {
                bIsValid = false;
            }
        }

        if ((bMultipleDatasets) && !ddlType.Enabled)
        {
            // Not checked here; the result of the earlier fields stands.
        }
        else
        {
            if (!ControlValidation.bValidate(epValidation, ddlType, false, ControlValidation.DBType.NVarChar))
            {
                bIsValid = false;
            }
        }

        if ((bMultipleDatasets) && !ddlFormat.Enabled)
        {
            // Not checked here; the result of the earlier fields stands.
        }
        else
        {
            if (!ControlValidation.bValidate(epValidation, ddlFormat, false, ControlValidation.DBType.NVarChar))
            {
                bIsValid = false;
            }
        }

        if ((bMultipleDatasets) && !tbWebLink.Enabled)
        {
            // Not checked here; the result of the earlier fields stands.
        }
        else
        {
            if (!ControlValidation.bValidate(epValidation, tbWebLink, false, ControlValidation.DBType.NVarChar))
            {
                bIsValid = false;
            }
        }

        if ((bMultipleDatasets) && !tbAdditionalInfo.Enabled)
        {
            // Not checked here; the result of the earlier fields stands.
        }
        else
        {
            if (!ControlValidation.bValidate(epValidation, tbAdditionalInfo, false, ControlValidation.DBType.NText))
            {
                bIsValid = false;
            }
        }
        return bIsValid;
    }
    #endregion

    #region bSave

    /// <summary>
    /// Writes all eight fields under the keys pSingleDatasetGeneral.&lt;control name&gt; after
    /// SetPage selects this page in the document. It returns true only when every bSet call
    /// succeeds, and a failure does not stop the later fields from being written. Disabled fields
    /// are written as well, so a box that Open left empty for multiple packages is stored as an
    /// empty string.
    /// </summary>
    public bool bSave(XmlDocument oDoc)
    {
      bool bError = true;

      XML.Metadata.MetaXml.SetPage(oDoc, "pSingleDatasetGeneral");

      string s_tbTitle=string.Empty;
      s_tbTitle=tbTitle.Text.Trim();
      // Values are trimmed first, so text that is only spaces is saved as empty.
      if (!XML.Metadata.MetaXml.bSet(oDoc, MetadataMapping.Instance.Mappings, "pSingleDatasetGeneral.tbTitle", s_tbTitle))
      {
        bError = false;
      }
      string s_tbPurpose=string.Empty;
      s_tbPurpose=tbPurpose.Text.Trim();
      if (!XML.Metadata.MetaXml.bSet(oDoc, MetadataMapping.Instance.Mappings, "pSingleDatasetGeneral.tbPurpose", s_tbPurpose))
      {
        bError = false;
      }
      string s_ddlSubject=string.Empty;
      s_ddlSubject=ddlSubject.Text.Trim();
      if (!XML.Metadata.MetaXml.bSet(oDoc, MetadataMapping.Instance.Mappings, "pSingleDatasetGeneral.ddlSubject", s_ddlSubject))
      {
        bError = false;
      }
      string s_ddlCategory=string.Empty;
      s_ddlCategory=ddlCategory.Text.Trim();
      if (!XML.Metadata.MetaXml.bSet(oDoc, MetadataMapping.Instance.Mappings, "pSingleDatasetGeneral.ddlCategory", s_ddlCategory))
      {
        bError = false;
      }
      string s_ddlType=string.Empty;
      s_ddlType=ddlType.Text.Trim();
      if (!XML.Metadata.MetaXml.bSet(oDoc, MetadataMapping.Instance.Mappings, "pSingleDatasetGeneral.ddlType", s_ddlType))
      {
        bError = false;
      }
      string s_ddlFormat=string.Empty;
      s_ddlFormat=ddlFormat.Text.Trim();
      if (!XML.Metadata.MetaXml.bSet(oDoc, MetadataMapping.Instance.Mappings, "pSingleDatasetGeneral.ddlFormat", s_ddlFormat))
      {
        bError = false;
      }
      string s_tbWebLink=string.Empty;
      s_tbWebLink=tbWebLink.Text.Trim();
      if (!XML.Metadata.MetaXml.bSet(oDoc, MetadataMapping.Instance.Mappings, "pSingleDatasetGeneral.tbWebLink", s_tbWebLink))
      {
        bError = false;
      }
      string s_tbAdditionalInfo=string.Empty;
      s_tbAdditionalInfo=tbAdditionalInfo.Text.Trim();
      if (!XML.Metadata.MetaXml.bSet(oDoc, MetadataMapping.Instance.Mappings, "pSingleDatasetGeneral.tbAdditionalInfo", s_tbAdditionalInfo))
      {
        bError = false;
      }
      return bError;
    }
    #endregion

    #region Open

    /// <summary>
    /// bNew marks a document with no stored values yet, which gets defaults from OnTextTranslate;
    /// bDisplayMultipleDataPackages disables the fields that belong to a single dataset. Call it
    /// after Load so that the subject and format lists are already bound when their text is set.
    /// </summary>
    public void Open(
      XmlDocument oDoc,
      bool bNew,
      bool bDisplayMultipleDataPackages)
    {
      // This is set before any control changes, so none of the handlers below report an edit; it
      // is cleared again only at the end of this method.
      m_bInit = true;

      // record the current state
      bool bWasDirty = false; // if any fields is defaulted we have to save

      epValidation.Clear();
      epValidation.Clear();

      // text
      tbTitle.Text=string.Empty;
      tbTitle.Enabled = true;
      string s_tbTitle;
      if (bDisplayMultipleDataPackages)
      {
        // With several packages shown, the name box stays empty and disabled and nothing is read
        // from oDoc for it.
        tbTitle.Enabled = false;
      }
      else
      {
        if (XML.Metadata.MetaXml.bGet(oDoc, MetadataMapping.Instance.Mappings, "pSingleDatasetGeneral.tbTitle", out s_tbTitle))
        {
          tbTitle.Text=s_tbTitle;
        }
        else    // append
          if (bNew)
          {
            // A new document with no stored name takes the name from the TextTranslate handler.
            // Since that value did not come from oDoc, the page is marked dirty at the end so the
            // default is saved.
            TextTranslateArgs oFNoext = new TextTranslateArgs("$(datasetName)");
            OnTextTranslate(oFNoext);
            tbTitle.Text = oFNoext.Text;
            bWasDirty = true;
          }
      }

      // text
      tbPurpose.Text=string.Empty;
      tbPurpose.Enabled = true;
      string s_tbPurpose;
      if (bDisplayMultipleDataPackages)
      {
        tbPurpose.Enabled = false;
      }
      else
      {
        if (XML.Metadata.MetaXml.bGet(oDoc, MetadataMapping.Instance.Mappings, "pSingleDatasetGeneral.tbPurpose", out s_tbPurpose))
        {
          tbPurpose.Text=s_tbPurpose;
        }
        else    // append
          if (bNew)
          {
            tbPurpose.Text = string.Empty;
          }
      }

      // choice
      bool bSet_ddlSubject=false;
      // The subject is cleared before it is set. Setting its text fires ddlSubject_Changed, which
      // rebuilds and blanks the category list, so the category has to be set after the subject and
      // the type after the category, as here.
      ddlSubject.Text=string.Empty;
      ddlSubject.SelectedIndex=-1;
      ddlSubject.Enabled = true;
      string sValue_ddlSubject;
      if (XML.Metadata.MetaXml.bGet(oDoc, MetadataMapping.Instance.Mappings, "pSingleDatasetGeneral.ddlSubject", out sValue_ddlSubject))
      {
        // With DropDown style any stored text is accepted, even text that is not in the list.
        ddlSubject.Text = sValue_ddlSubject;
        if (ddlSubject.Text == sValue_ddlSubject)
        {
          bSet_ddlSubject=false;
        }
      }
      if (bSet_ddlSubject)
      {
        bWasDirty = true;
      }

      // choice
      bool bSet_ddlCategory=false;
      ddlCategory.Text=string.Empty;
      ddlCategory.SelectedIndex=-1;
      ddlCategory.Enabled = true;
      string sValue_ddlCategory;
      if (XML.Metadata.MetaXml.bGet(oDoc, MetadataMapping.Instance.Mappings, "pSingleDatasetGeneral.ddlCategory", out sValue_ddlCategory))
      {
        ddlCategory.Text = sValue_ddlCategory;
        if (ddlCategory.Text == sValue_ddlCategory)
        {
          bSet_ddlCategory=false;
        }
      }
      if (bSet_ddlCategory)
      {
        bWasDirty = true;
      }

      // choice
      bool bSet_ddlType=false;
      ddlType.Text=string.Empty;
      ddlType.SelectedIndex=-1;
      ddlType.Enabled = true;
      string sValue_ddlType;
      if (XML.Metadata.MetaXml.bGet(oDoc, MetadataMapping.Instance.Mappings, "pSingleDatasetGeneral.ddlType", out sValue_ddlType))
      {
        ddlType.Text = sValue_ddlType;
        if (ddlType.Text == sValue_ddlType)
        {
          bSet_ddlType=false;
        }
      }
      if (bSet_ddlType)
      {
        bWasDirty = true;
      }

      // choice
      bool bSet_ddlFormat=false;
      ddlFormat.Text=string.Empty;
      ddlFormat.SelectedIndex=-1;
      ddlFormat.Enabled = true;
      string sValue_ddlFormat;
      // The format is disabled for multiple packages like the name, but subject, category, type
      // and abstract stay enabled and are loaded from oDoc.
      if (bDisplayMultipleDataPackages)
      {
        ddlFormat.Enabled = false;
      }
      else
      {
        // For a new document the file extension from TextTranslate is shown first. A stored format
        // read next replaces it and clears bSet_ddlFormat, so the page is marked dirty only when
        // the extension default is what remains. Example: new document, no stored format, handler
        // returns "shp": the text becomes "shp" and a dirty notice follows.
        if (bNew)
        {
          TextTranslateArgs oFNoext = new TextTranslateArgs("$(extension)");
          OnTextTranslate(oFNoext);
          ddlFormat.Text=oFNoext.Text;
          if (ddlFormat.Text==oFNoext.Text)
          {
            bSet_ddlFormat=true;
          }
        }
        if (XML.Metadata.MetaXml.bGet(oDoc, MetadataMapping.Instance.Mappings, "pSingleDatasetGeneral.ddlFormat", out sValue_ddlFormat))
        {
          ddlFormat.Text = sValue_ddlFormat;
          if (ddlFormat.Text == sValue_ddlFormat)
          {
            bSet_ddlFormat=false;
          }
        }
        else if (!bNew)
        {
          TextTranslateArgs oFNoext = new TextTranslateArgs("$(extension)");
          OnTextTranslate(oFNoext);
          ddlFormat.Text=oFNoext.Text;
          if (ddlFormat.Text==oFNoext.Text)
          {
            bSet_ddlFormat=true;
          }
        }
        if (bSet_ddlFormat)
        {
          bWasDirty = true;
        }
      }

      // text
      tbWebLink.Text=string.Empty;
      tbWebLink.Enabled = true;
      string s_tbWebLink;
      if (bDisplayMultipleDataPackages)
      {
        tbWebLink.Enabled = false;
      }
      else
      {
        if (XML.Metadata.MetaXml.bGet(oDoc, MetadataMapping.Instance.Mappings, "pSingleDatasetGeneral.tbWebLink", out s_tbWebLink))
        {
          tbWebLink.Text=s_tbWebLink;
        }
        else    // append
          if (bNew)
          {
            tbWebLink.Text = string.Empty;
          }
      }

      // text
      tbAdditionalInfo.Text=string.Empty;
      tbAdditionalInfo.Enabled = true;
      string s_tbAdditionalInfo;
      if (XML.Metadata.MetaXml.bGet(oDoc, MetadataMapping.Instance.Mappings, "pSingleDatasetGeneral.tbAdditionalInfo", out s_tbAdditionalInfo))
      {
        tbAdditionalInfo.Text=s_tbAdditionalInfo;
      }
      else    // append
        if (bNew)
        {
          tbAdditionalInfo.Text = string.Empty;
        }


      // The flag is cleared before the single dirty notice below, because OnMarkAsDirtyChanged
      // would otherwise return without raising it. The notice passes this page as the sender, not
      // a single field.
      m_bInit = false;
      if (bWasDirty)
      {
        OnMarkAsDirtyChanged(this);
      }
    }
    #endregion
  }
}
