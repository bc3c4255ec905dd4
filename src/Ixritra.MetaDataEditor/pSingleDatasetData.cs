/*
 * Edits the descriptive metadata of one dataset (project name and type, data source,
 * scale/resolution, unit, data and metadata creators with their creation dates, and
 * confidentiality) as a user control. Open fills the controls from an XmlDocument through
 * MetaXml.bGet, using keys of the form "pSingleDatasetData.<control name>". bSave writes the
 * values back through MetaXml.bSet under the same keys, and bValidate checks each control through
 * ControlValidation, which reports errors on the shared epValidation provider. The m_bInit flag is
 * shared between Open and OnMarkAsDirtyChanged. It keeps the host from being told about edits
 * while Open is loading values, so only real user edits, or defaults Open deliberately supplies,
 * raise MarkAsDirty_Changed. The host also answers Text_Translate, which Open uses to turn the
 * "$(user)" token into a creator name.
 */
using Ixritra.MetaDataEditor.Mapping;
using System;
using System.Data;
using System.IO;
using System.Xml;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Globalization;
using Ixritra.DAP.API;
using Ixritra.XML.Metadata;

namespace Ixritra.MetaDataEditor
{
    internal partial class pSingleDatasetData : UserControl
    {
        #region Events

        /// <summary>
        /// Handlers receive this control and a SortedList keyed by string with bool values; the
        /// null check means raising it with no subscriber does nothing.
        /// </summary>
        public event SectionVisibleHandler SectionVisible_Changed;
        protected virtual void OnSectionVisibleChanged(SortedList<string, bool> e)
        {
            if (SectionVisible_Changed != null) SectionVisible_Changed(this, e);
        }

        public event MarkAsDirtyHandler MarkAsDirty_Changed;
        /// <summary>
        /// Every TextChanged, ValueChanged and SelectedIndexChanged handler funnels through here,
        /// passing the control that changed as the sender with an empty EventArgs; Open passes the
        /// whole user control instead.
        /// </summary>
        protected virtual void OnMarkAsDirtyChanged(Control oControl)
        {
            // While Open is loading values, every change to a control is a programmatic fill, so
            // the notification is swallowed here rather than in each handler.
            if (m_bInit) return;
            if (MarkAsDirty_Changed != null)
            {
                EventArgs e = new EventArgs();
                MarkAsDirty_Changed(oControl, e);
            }
        }

        public event ExtentsHandler Extents_Retrieve;
        protected virtual void OnExtentsRetrieve(ExtentsRetrieveArgs e)
        {
            if (Extents_Retrieve != null) Extents_Retrieve(this, e);
        }

        public event EventHandler<DatasetTypeArgs> DatasetType_Retrieve;
        protected virtual void OnDatasetTypeRetrieve(DatasetTypeArgs e)
        {
            if (DatasetType_Retrieve != null) DatasetType_Retrieve(this, e);
        }

        /// <summary>
        /// Open raises this with the text "$(user)" and then copies e.Text into a creator box, so
        /// whatever a handler leaves in Text becomes the default creator name.
        /// </summary>
        public event TextTranslateHandler Text_Translate;
        protected virtual void OnTextTranslate(TextTranslateArgs e)
        {
            if (Text_Translate != null) Text_Translate(this, e);
        }
        #endregion

        #region Local Variables

        /// <summary>
        /// Set only for the duration of Open; while true, OnMarkAsDirtyChanged returns at once.
        /// </summary>
        protected bool m_bInit;

        #endregion

        #region Constructor

        public pSingleDatasetData()
        {
            // Builds the controls and wires every handler used below, so it must run before any
            // other member touches the controls.
            InitializeComponent();
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Declared with new, so this runs only when called through a pSingleDatasetData reference;
        /// it forwards to base.Dispose, which reaches the Dispose(bool) override that disposes the
        /// components container.
        /// </summary>
        public new void Dispose()
        {
            base.Dispose();
        }

        #endregion

        #region Private Methods

        private void pSingleDatasetData_Load(object sender, EventArgs e)
        {
            // The lookup file supplies the confidentiality choices; if the file is absent or its
            // table has no rows, the combo keeps no list, but because its style is DropDown the
            // user can still type a value.
            string sDataFile = TableLookupManager.GetLookupFilePath("LKUP_Confidentiality.xml");
            // The Items.Count check stops a second Load from rebinding a combo that already has
            // entries.
            if (ddlConfidentiality.Items.Count == 0 && File.Exists(sDataFile))
            {
                DataTable oData = PageController.LoadTable(sDataFile);
                if (oData.Rows.Count > 0)
                {
                    ddlConfidentiality.DataSource = oData;
                    // The VALUE column is what the user sees and what ends up in Text, which is
                    // what bSave stores; the ID column is only the bound value member.
                    ddlConfidentiality.DisplayMember = "VALUE";
                    ddlConfidentiality.ValueMember = "ID";
                }
            }
        }

        private void pSingleDatasetData_VisibleChanged(object sender, EventArgs e)
        {
            // Each time the section is shown, the project name gets focus with the caret moved to
            // the end and nothing selected, so typing appends rather than overwriting the existing
            // text.
            if (this.Visible)
            {
                tbProjectName.SelectionStart = tbProjectName.TextLength;
                tbProjectName.DeselectAll();
                tbProjectName.Focus();
            }
        }

        /// <summary>
        /// Validate the project name
        /// </summary>
        private void tbProjectName_Leave(object sender, EventArgs e)
        {
            // Validating as the user tabs away shows the error marker at once; bValidate repeats
            // the same call for this control, with the same arguments, before saving.
            ControlValidation.bValidate(epValidation, tbProjectName, false, ControlValidation.DBType.NVarChar);
        }

        /// <summary>
        /// Marked as dirty
        /// </summary>
        private void tbProjectName_TextChanged(object sender, EventArgs e)
        {
            // Every keystroke, including one that restores the earlier text, reports the control
            // as changed; nothing compares old and new values.
            OnMarkAsDirtyChanged(tbProjectName);
        }
        /// <summary>
        /// Validate the data source
        /// </summary>
        private void ddlDataSource_Leave(object sender, EventArgs e)
        {
            ControlValidation.bValidate(epValidation, ddlDataSource, false, ControlValidation.DBType.NVarChar);
        }
        /// <summary>
        /// Marked as dirty
        /// </summary>
        private void ddlDataSource_TextChanged(object sender, EventArgs e)
        {
            OnMarkAsDirtyChanged(ddlDataSource);
        }
        /// <summary>
        /// Validate the project type
        /// </summary>
        private void tbProjectType_Leave(object sender, EventArgs e)
        {
            ControlValidation.bValidate(epValidation, tbProjectType, false, ControlValidation.DBType.NVarChar);
        }
        /// <summary>
        /// Marked as dirty
        /// </summary>
        private void tbProjectType_TextChanged(object sender, EventArgs e)
        {
            OnMarkAsDirtyChanged(tbProjectType);
        }
        /// <summary>
        /// Validate the scale/resolution
        /// </summary>
        private void tbScaleResolution_Leave(object sender, EventArgs e)
        {
            ControlValidation.bValidate(epValidation, tbScaleResolution, false, ControlValidation.DBType.NVarChar);
        }
        /// <summary>
        /// Marked as dirty
        /// </summary>
        private void tbScaleResolution_TextChanged(object sender, EventArgs e)
        {
            OnMarkAsDirtyChanged(tbScaleResolution);
        }
        /// <summary>
        /// Validate the unit of measurement
        /// </summary>
        private void tbUnitOfMeasurement_Leave(object sender, EventArgs e)
        {
            ControlValidation.bValidate(epValidation, tbUnitOfMeasurement, false, ControlValidation.DBType.NVarChar);
        }
        /// <summary>
        /// Marked as dirty
        /// </summary>
        private void tbUnitOfMeasurement_TextChanged(object sender, EventArgs e)
        {
            OnMarkAsDirtyChanged(tbUnitOfMeasurement);
        }
        /// <summary>
        /// Validate the data creator
        /// </summary>
        private void tbDataCreator_Leave(object sender, EventArgs e)
        {
            ControlValidation.bValidate(epValidation, tbDataCreator, false, ControlValidation.DBType.NVarChar);
        }
        /// <summary>
        /// Marked as dirty
        /// </summary>
        private void tbDataCreator_TextChanged(object sender, EventArgs e)
        {
            OnMarkAsDirtyChanged(tbDataCreator);
        }
        /// <summary>
        /// Validate the data creation date
        /// </summary>
        private void cDataCreationDate_Leave(object sender, EventArgs e)
        {
            // The two date pickers are checked as DateTime rather than NVarChar; all the other
            // fields use NVarChar.
            ControlValidation.bValidate(epValidation, cDataCreationDate, false, ControlValidation.DBType.DateTime);
        }
        /// <summary>
        /// Marked as dirty
        /// </summary>
        private void cDataCreationDate_ValueChanged(object sender, EventArgs e)
        {
            OnMarkAsDirtyChanged(cDataCreationDate);
        }
        /// <summary>
        /// Validate the metadata creator
        /// </summary>
        private void tbMetadataCreator_Leave(object sender, EventArgs e)
        {
            ControlValidation.bValidate(epValidation, tbMetadataCreator, false, ControlValidation.DBType.NVarChar);
        }
        /// <summary>
        /// Marked as dirty
        /// </summary>
        private void tbMetadataCreator_TextChanged(object sender, EventArgs e)
        {
            OnMarkAsDirtyChanged(tbMetadataCreator);
        }
        /// <summary>
        /// Validate the metadata creation date
        /// </summary>
        private void cMetadataCreationDate_Leave(object sender, EventArgs e)
        {
            ControlValidation.bValidate(epValidation, cMetadataCreationDate, false, ControlValidation.DBType.DateTime);
        }
        /// <summary>
        /// Marked as dirty
        /// </summary>
        private void cMetadataCreationDate_ValueChanged(object sender, EventArgs e)
        {
            OnMarkAsDirtyChanged(cMetadataCreationDate);
        }
        /// <summary>
        /// Marked as dirty
        /// </summary>
        private void ddlConfidentiality_Changed(object sender, EventArgs e)
        {
            // Both TextChanged and SelectedIndexChanged are wired here, so typing and picking from
            // the list are both reported, and a single pick that also changes the text can notify
            // the host twice.
            OnMarkAsDirtyChanged(ddlConfidentiality);
        }
        /// <summary>
        /// Validate the confidentiality
        /// </summary>
        private void ddlConfidentiality_Leave(object sender, EventArgs e)
        {
            // Validates whatever text the combo holds, typed or chosen, not the bound ID.
            ControlValidation.bValidate(epValidation, ddlConfidentiality, false, ControlValidation.DBType.NVarChar);
        }
        #endregion

        /// <summary>
        /// Validate the input values.
        /// </summary>
        /// <param name="bMultipleDatasets">True if saving to a Multi-Dataset Data Package</param>
        /// <returns>True if the input is valid and false if not.</returns>
        public bool bValidate(bool bMultipleDatasets = false)
        {
            // Starts true and is only ever cleared, and every control is checked without stopping
            // at the first failure, so each invalid field gets its own error marker in one pass.
            bool bIsValid = true;

            // The Enabled test matters only when saving a multi-dataset package; in single-dataset
            // mode a disabled control is still validated.
            if (bMultipleDatasets && !tbProjectName.Enabled)  // A Multi-Dataset Data Package can override this control.
            {
                bIsValid = true;
            }
            else if (!ControlValidation.bValidate(epValidation, tbProjectName, false, ControlValidation.DBType.NVarChar))
            {
                bIsValid = false;
            }

            // Example: in multi-dataset mode with the project name disabled and this control
            // enabled, the project name is skipped, but if this check returns false the whole
            // result is false.
            if (bMultipleDatasets && !ddlDataSource.Enabled)  // A Multi-Dataset Data Package can override this control.
            {
                // Not checked here; the result of the earlier fields stands.
            }
            else if (!ControlValidation.bValidate(epValidation, ddlDataSource, false, ControlValidation.DBType.NVarChar))
            {
                bIsValid = false;
            }


            if (bMultipleDatasets && !tbProjectType.Enabled)  // A Multi-Dataset Data Package can override this control.
            {
                // Not checked here; the result of the earlier fields stands.
            }
            else if (!ControlValidation.bValidate(epValidation, tbProjectType, false, ControlValidation.DBType.NVarChar))
            {
                bIsValid = false;
            }

            if (bMultipleDatasets && !tbScaleResolution.Enabled)  // A Multi-Dataset Data Package can override this control.
            {
                // Not checked here; the result of the earlier fields stands.
            }
            else if (!ControlValidation.bValidate(epValidation, tbScaleResolution, false, ControlValidation.DBType.NVarChar))
            {
                bIsValid = false;
            }

            if (bMultipleDatasets && !tbUnitOfMeasurement.Enabled)  // A Multi-Dataset Data Package can override this control.
            {
                // Not checked here; the result of the earlier fields stands.
            }
            else if (!ControlValidation.bValidate(epValidation, tbUnitOfMeasurement, false, ControlValidation.DBType.NVarChar))
            {
                bIsValid = false;
            }

            if (bMultipleDatasets && !tbDataCreator.Enabled)  // A Multi-Dataset Data Package can override this control.
            {
                // Not checked here; the result of the earlier fields stands.
            }
            else if (!ControlValidation.bValidate(epValidation, tbDataCreator, false, ControlValidation.DBType.NVarChar))
            {
                bIsValid = false;
            }

            // The date pickers are skipped or checked under the same rule as the text fields.
            if (bMultipleDatasets && !cDataCreationDate.Enabled)  // A Multi-Dataset Data Package can override this control.
            {
                // Not checked here; the result of the earlier fields stands.
            }
            else if (!ControlValidation.bValidate(epValidation, cDataCreationDate, false, ControlValidation.DBType.DateTime))
            {
                bIsValid = false;
            }

            if (bMultipleDatasets && !tbMetadataCreator.Enabled)  // A Multi-Dataset Data Package can override this control.
            {
                // Not checked here; the result of the earlier fields stands.
            }
            else if (!ControlValidation.bValidate(epValidation, tbMetadataCreator, false, ControlValidation.DBType.NVarChar))
            {
                bIsValid = false;
            }


            if (bMultipleDatasets && !cMetadataCreationDate.Enabled)  // A Multi-Dataset Data Package can override this control.
            {
                // Not checked here; the result of the earlier fields stands.
            }
            else if (!ControlValidation.bValidate(epValidation, cMetadataCreationDate, false, ControlValidation.DBType.DateTime))
            {
                bIsValid = false;
            }


            if (bMultipleDatasets && !ddlConfidentiality.Enabled)  // A Multi-Dataset Data Package can override this control.
            {
                // Not checked here; the result of the earlier fields stands.
            }
            else if (!ControlValidation.bValidate(epValidation, ddlConfidentiality, false, ControlValidation.DBType.NVarChar))
            {
                bIsValid = false;
            }

            // True only if no enabled-or-checked control failed its ControlValidation call.
            return bIsValid;
        }
       
        /// <summary>
        /// Save the values to the XmlDocument
        /// </summary>
        /// <param name="oDoc">A blank XmlDocument</param>
        /// <returns>True if all values were set, false if not.</returns>
        public bool bSave(XmlDocument oDoc)
        {
            bool bIsValid = true;

            // Called first with this control's name, before any bSet call below.
            MetaXml.SetPage(oDoc, "pSingleDatasetData");

            string sVal = String.Empty;

            // Values are trimmed, so leading and trailing spaces never reach the document; a
            // failed bSet only clears the result, and the remaining fields are still written.
            sVal = tbProjectName.Text.Trim();
            if (!MetaXml.bSet(oDoc, MetadataMapping.Instance.Mappings, "pSingleDatasetData.tbProjectName", sVal))
                bIsValid = false;

            sVal = ddlDataSource.Text.Trim();
            if (!MetaXml.bSet(oDoc, MetadataMapping.Instance.Mappings, "pSingleDatasetData.ddlDataSource", sVal))
                bIsValid = false;

            sVal = tbProjectType.Text.Trim();
            if (!MetaXml.bSet(oDoc, MetadataMapping.Instance.Mappings, "pSingleDatasetData.tbProjectType", sVal))
                bIsValid = false;

            sVal = tbScaleResolution.Text.Trim();
            if (!MetaXml.bSet(oDoc, MetadataMapping.Instance.Mappings, "pSingleDatasetData.tbScaleResolution", sVal))
                bIsValid = false;

            sVal = tbUnitOfMeasurement.Text.Trim();
            if (!MetaXml.bSet(oDoc, MetadataMapping.Instance.Mappings, "pSingleDatasetData.tbUnitOfMeasurement", sVal))
                bIsValid = false;

            sVal = tbDataCreator.Text.Trim();
            if (!MetaXml.bSet(oDoc, MetadataMapping.Instance.Mappings, "pSingleDatasetData.tbDataCreator", sVal))
                bIsValid = false;

            // Both strings stay empty when the picker's checkbox is cleared, so an unchecked date
            // is written as empty values rather than the picker's displayed date.
            string sDate = String.Empty;
            string sDateShort = String.Empty;

            if (cDataCreationDate.Checked)
            {
                // Invariant culture keeps the digits and calendar fixed whatever the user's
                // locale; the first form is year-month-day with literal hyphens, the second is the
                // same eight digits without separators.
                sDate = cDataCreationDate.Value.ToString("yyyy'-'MM'-'dd", CultureInfo.InvariantCulture);
                sDateShort = cDataCreationDate.Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture);
            }

            // Passes the hyphenated form, the compact form, then the hyphenated form again; which
            // target gets each value is decided by the mapping for this key.
            if (!MetaXml.bSet(oDoc, MetadataMapping.Instance.Mappings, "pSingleDatasetData.cDataCreationDate", sDate, sDateShort, sDate))
                bIsValid = false;

            sVal = tbMetadataCreator.Text.Trim();
            if (!MetaXml.bSet(oDoc, MetadataMapping.Instance.Mappings, "pSingleDatasetData.tbMetadataCreator", sVal))
                bIsValid = false;

            string sDate2 = String.Empty;
            string sDateShort2 = String.Empty;

            if (cMetadataCreationDate.Checked)
            {
                sDate2 = cMetadataCreationDate.Value.ToString("yyyy'-'MM'-'dd", CultureInfo.InvariantCulture);
                sDateShort2 = cMetadataCreationDate.Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture);
            }

            if (!MetaXml.bSet(oDoc, MetadataMapping.Instance.Mappings, "pSingleDatasetData.cMetadataCreationDate", sDate2, sDateShort2, sDate2))
                bIsValid = false;

            sVal = String.Empty;
            // Stores the combo's Text, not SelectedValue, so a typed value that is not in the list
            // is saved exactly as typed.
            sVal = ddlConfidentiality.Text.Trim();
            if (!MetaXml.bSet(oDoc, MetadataMapping.Instance.Mappings, "pSingleDatasetData.ddlConfidentiality", sVal))
                bIsValid = false;

            return bIsValid;
        }

        /// <summary>
        /// Open the XmlDocument and set the values in the dialog.
        /// </summary>
        /// <param name="oDoc">An XmlDocument with values.</param>
        /// <param name="bNew">True if the data is new.</param>
        /// <param name="bDisplayMultipleDataPackages">True if displaying Multi-Dataset Data Packages.</param>
        public void Open(XmlDocument oDoc, bool bNew, bool bDisplayMultipleDataPackages)
        {
            // Set before any control is touched, so every assignment below skips the dirty
            // notification.
            m_bInit = true;

            // Becomes true when Open supplies a default for new data, because that value is not
            // yet in the document and the host should see the page as changed.
            bool bMarked = false;

            // The error provider is cleared, removing markers left from a previously opened
            // document.
            epValidation.Clear();
            epValidation.Clear();

            // Each field is blanked and enabled before reading, so a key missing from this
            // document never leaves behind the value of the previous one, even when bNew is false.
            tbProjectName.Text = String.Empty;
            tbProjectName.Enabled = true;
            string sVal;
            // If the key is not found and the data is new, the text fields stay blank; if it is
            // not found and the data is not new, the reset above has already left them blank.
            if (MetaXml.bGet(oDoc, MetadataMapping.Instance.Mappings, "pSingleDatasetData.tbProjectName", out sVal))
            {
                tbProjectName.Text = sVal;

            }
            else if (bNew)
            {
                tbProjectName.Text = String.Empty;
            }

            ddlDataSource.Text = String.Empty;
            ddlDataSource.Enabled = true;
            if (MetaXml.bGet(oDoc, MetadataMapping.Instance.Mappings, "pSingleDatasetData.ddlDataSource", out sVal))
            {
                ddlDataSource.Text = sVal;
            }
            else if (bNew)
            {
                ddlDataSource.Text = String.Empty;
            }

            tbProjectType.Text = String.Empty;
            tbProjectType.Enabled = true;
            if (MetaXml.bGet(oDoc, MetadataMapping.Instance.Mappings, "pSingleDatasetData.tbProjectType", out sVal))
            {
                tbProjectType.Text = sVal;
            }
            else if (bNew)
            {
                tbProjectType.Text = String.Empty;
            }

            tbScaleResolution.Text = String.Empty;
            tbScaleResolution.Enabled = true;
            if (MetaXml.bGet(oDoc, MetadataMapping.Instance.Mappings, "pSingleDatasetData.tbScaleResolution", out sVal))
            {
                tbScaleResolution.Text = sVal;
            }
            else if (bNew)
            {
                tbScaleResolution.Text = String.Empty;
            }

            tbUnitOfMeasurement.Text = String.Empty;
            tbUnitOfMeasurement.Enabled = true;
            if (MetaXml.bGet(oDoc, MetadataMapping.Instance.Mappings, "pSingleDatasetData.tbUnitOfMeasurement", out sVal))
            {
                tbUnitOfMeasurement.Text = sVal;
            }
            else if (bNew)
            {
                tbUnitOfMeasurement.Text = String.Empty;
            }

            tbDataCreator.Text = String.Empty;
            tbDataCreator.Enabled = true;
            if (MetaXml.bGet(oDoc, MetadataMapping.Instance.Mappings, "pSingleDatasetData.tbDataCreator", out sVal))
            {
                tbDataCreator.Text = sVal;
            }
            else if (bNew)
            {
                // For new data the creator defaults to the translated "$(user)" token, and bMarked
                // records that a value was supplied which is not yet in the document.
                TextTranslateArgs e = new TextTranslateArgs("$(user)");
                OnTextTranslate(e);
                tbDataCreator.Text = e.Text;
                bMarked = true;
            }

            // An unchecked picker means no date; that state survives if the stored value matches
            // none of the patterns below, and bSave then writes empty values.
            cDataCreationDate.Checked = false;
            cDataCreationDate.Enabled = true;
            if (MetaXml.bGet(oDoc, MetadataMapping.Instance.Mappings, "pSingleDatasetData.cDataCreationDate", out sVal))
            {
                DateTime date;
                IFormatProvider provider = CultureInfo.InvariantCulture;
                // The four patterns are tried in order and the first match wins. A slash-separated
                // value whose first two numbers are both 12 or less is therefore read month-first;
                // the day-first pattern is reached only when the first number cannot be a month.
                if (DateTime.TryParseExact(sVal, "yyyy'-'MM'-'dd", provider, DateTimeStyles.None, out date))
                {
                    cDataCreationDate.Checked = true;
                    cDataCreationDate.Value = date;
                }
                else if (DateTime.TryParseExact(sVal, "yyyyMMdd", provider, DateTimeStyles.None, out date))
                {
                    cDataCreationDate.Checked = true;
                    cDataCreationDate.Value = date;
                }
                else if (DateTime.TryParseExact(sVal, "M'/'d'/'yyyy", provider, DateTimeStyles.None, out date))
                {
                    cDataCreationDate.Checked = true;
                    cDataCreationDate.Value = date;
                }
                else if (DateTime.TryParseExact(sVal, "d'/'M'/'yyyy", provider, DateTimeStyles.None, out date))
                {
                    cDataCreationDate.Checked = true;
                    cDataCreationDate.Value = date;
                }
            }
            else if (bNew)
            {
                // Formatting and reparsing with the current culture drops the time of day, leaving
                // today's date at midnight.
                cDataCreationDate.Value = DateTime.Parse(DateTime.Now.ToShortDateString());
                bMarked = true;
                // The checkbox is set after Value, so the picker shows today as an entered date.
                cDataCreationDate.Checked = true;
            }

            tbMetadataCreator.Text = String.Empty;
            tbMetadataCreator.Enabled = true;
            if (MetaXml.bGet(oDoc, MetadataMapping.Instance.Mappings, "pSingleDatasetData.tbMetadataCreator", out sVal))
            {
                tbMetadataCreator.Text = sVal;
            }
            else if (bNew)
            {
                // Same default as for the data creator: the host translates "$(user)", and the
                // page is flagged as changed.
                TextTranslateArgs e = new TextTranslateArgs("$(user)");
                OnTextTranslate(e);
                tbMetadataCreator.Text = e.Text;
                bMarked = true;
            }

            cMetadataCreationDate.Checked = false;
            cMetadataCreationDate.Enabled = true;
            if (MetaXml.bGet(oDoc, MetadataMapping.Instance.Mappings, "pSingleDatasetData.cMetadataCreationDate", out sVal))
            {
                DateTime date;
                IFormatProvider provider = CultureInfo.InvariantCulture;
                // Same four-pattern order as the data creation date, with the same month-first
                // reading of ambiguous slash forms.
                if (DateTime.TryParseExact(sVal, "yyyy'-'MM'-'dd", provider, DateTimeStyles.None, out date))
                {
                    cMetadataCreationDate.Checked = true;
                    cMetadataCreationDate.Value = date;
                }
                else if (DateTime.TryParseExact(sVal, "yyyyMMdd", provider, DateTimeStyles.None, out date))
                {
                    cMetadataCreationDate.Checked = true;
                    cMetadataCreationDate.Value = date;
                }
                else if (DateTime.TryParseExact(sVal, "M'/'d'/'yyyy", provider, DateTimeStyles.None, out date))
                {
                    cMetadataCreationDate.Checked = true;
                    cMetadataCreationDate.Value = date;
                }
                else if (DateTime.TryParseExact(sVal, "d'/'M'/'yyyy", provider, DateTimeStyles.None, out date))
                {
                    cMetadataCreationDate.Checked = true;
                    cMetadataCreationDate.Value = date;
                }
            }
            else if (bNew)
            {
                // Same midnight-of-today default as the data creation date.
                cMetadataCreationDate.Value = DateTime.Parse(DateTime.Now.ToShortDateString());
                bMarked = true;
                cMetadataCreationDate.Checked = true;
            }

            string sConfidentiality;

            bool bMarked2 = false;

            // Clearing both Text and SelectedIndex removes any earlier selection, so a document
            // without a confidentiality value opens with the combo empty.
            ddlConfidentiality.Text = String.Empty;
            ddlConfidentiality.SelectedIndex = -1;
            ddlConfidentiality.Enabled = true;

            // Multi-Dataset Data Packages disable this control
            if (bDisplayMultipleDataPackages)
            {
                // In multi-dataset display the combo is disabled and left empty without reading
                // the document; bValidate then skips it in multi-dataset mode, and bSave would
                // write its empty text.
                ddlConfidentiality.Enabled = false;
            }
            else
            {
                if (MetaXml.bGet(oDoc, MetadataMapping.Instance.Mappings, "pSingleDatasetData.ddlConfidentiality", out sConfidentiality))
                {
                    // The stored text is assigned directly rather than looked up by ID, matching
                    // bSave, which writes the text.
                    ddlConfidentiality.Text = sConfidentiality;

                    if (ddlConfidentiality.Text == sConfidentiality) bMarked2 = false;
                }

                if (bMarked2)
                    bMarked = true;
            }

            // Cleared before the final notification, otherwise OnMarkAsDirtyChanged would return
            // early and the host would never learn that defaults were filled in.
            m_bInit = false;

            // Raised at most once per Open, with the whole control as sender, and only when a
            // default was supplied for new data.
            if (bMarked)
                OnMarkAsDirtyChanged(this);
        }
    }
}
