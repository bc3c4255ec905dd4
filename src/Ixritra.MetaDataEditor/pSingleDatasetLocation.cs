/*
 * A WinForms user control edits a dataset's location in four fields: continent, country,
 * province/state and region/area. The continent and country drop-downs cascade. A matched
 * continent reloads the country lookup table filtered by that continent's ID, and a matched
 * country does the same for province/state. Open fills the fields from an XmlDocument through
 * MetaXml.bGet and the shared MetadataMapping, with m_bInit set so that filling is not reported as
 * an edit. bSave writes the trimmed texts back through MetaXml.bSet. bValidate and the Leave
 * handlers check fields through ControlValidation.bValidate, and the On... methods raise the
 * public events only when a handler is attached.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using System.Xml;
using Ixritra.MetaDataEditor.Mapping;
using Ixritra.XML.Metadata;

namespace Ixritra.MetaDataEditor
{
    internal partial class pSingleDatasetLocation : UserControl
    {
        /// <summary>
        /// handle Section Visible changes
        /// </summary>
        public event SectionVisibleHandler SectionVisible_Changed;

        /// <summary>
        /// handle Section Visible changes
        /// </summary>
        /// <param name="e"></param>
        protected virtual void OnSectionVisibleChanged(SortedList<string, bool> e)
        {
            // Raises SectionVisible_Changed with this control as sender; with no handler attached
            // nothing happens.
            if (this.SectionVisible_Changed != null)
                this.SectionVisible_Changed(this, e);
        }


        /// <summary>
        /// handle page mark as dirty changes
        /// </summary>
        public event MarkAsDirtyHandler MarkAsDirty_Changed;

        /// <summary>
        /// handle page mark as dirty changes
        /// </summary>
        /// <param name="e"></param>
        protected virtual void OnMarkAsDirtyChanged(System.Windows.Forms.Control oControl)
        {
            // m_bInit is true only while Open fills the controls, so the TextChanged and
            // SelectedIndexChanged events raised by that filling are not passed on as user edits.
            if (m_bInit)
                return;

            // The sender passed on is the edited control itself, except when Open reports this
            // whole control.
            if (this.MarkAsDirty_Changed != null)
                this.MarkAsDirty_Changed(oControl, new System.EventArgs());
        }


        /// <summary>
        /// handle extents retrieval
        /// </summary>
        public event ExtentsHandler Extents_Retrieve;

        /// <summary>
        /// handle extents retrieval
        /// </summary>
        /// <param name="e"></param>
        protected virtual void OnExtentsRetrieve(ExtentsRetrieveArgs e)
        {
            // With no handler attached, e is left exactly as the caller built it.
            if (this.Extents_Retrieve != null)
                this.Extents_Retrieve(this, e);
        }


        /// <summary>
        /// handle dataset type retrieval
        /// </summary>
        public event System.EventHandler<DatasetTypeArgs> DatasetType_Retrieve;

        /// <summary>
        /// handle dataset page type retrieval
        /// </summary>
        /// <param name="e"></param>
        protected virtual void OnDatasetTypeRetrieve(DatasetTypeArgs e)
        {
            // Same pattern as the other raisers: e is only filled if a handler is attached.
            if (this.DatasetType_Retrieve != null)
                this.DatasetType_Retrieve(this, e);
        }


        /// <summary>
        /// handle text variables and GUID
        /// </summary>
        public event TextTranslateHandler Text_Translate;

        /// <summary>
        /// handle text variables and GUID
        /// </summary>
        /// <param name="e"></param>
        protected virtual void OnTextTranslate(TextTranslateArgs e)
        {
            // Same pattern: without a handler, e is returned to the caller untouched.
            if (this.Text_Translate != null)
                this.Text_Translate(this, e);
        }

        //constructor
        public pSingleDatasetLocation()
        {
            // Creates and lays out the controls and wires every change, Leave, Load and
            // VisibleChanged handler declared in the designer part.
            this.InitializeComponent();
        }

        /// <summary>
        /// Hides the inherited Dispose; the base call runs the Dispose(bool) override below with
        /// disposing set to true.
        /// </summary>
        public new void Dispose()
        {
            base.Dispose(); // dispose all base
        }

        #region  "Form Events / Methods"

        /// <summary>
        /// Only the continent list is bound here; the country and province/state lists get their
        /// rows later from ddlContinent_Changed and ddlCountry_Changed.
        /// </summary>
        private void pSingleDatasetLocation_Load(object sender, EventArgs e)
        {
            // enum very efficiently from lookup tables
            string filePath = TableLookupManager.GetLookupFilePath("LKUP_Continent.xml");
            DataTable dt = null;
            // Binds only when the list is still empty and the lookup file exists, so an already
            // filled list is kept and a missing file leaves the drop-down as plain free text.
            if ((ddlContinent.Items.Count == 0) && (System.IO.File.Exists(filePath)))
            {
                dt = PageController.LoadTable(filePath);
                // An empty table leaves the combo box unbound, so the user can still type any
                // text.
                if (dt.Rows.Count > 0)
                {
                    // VALUE is shown to the user while ID is the value member;
                    // ddlContinent_Changed reads ID from the matched row to filter countries.
                    ddlContinent.DataSource = dt;
                    ddlContinent.DisplayMember = "VALUE";
                    ddlContinent.ValueMember = "ID";
                }
            }
            filePath = TableLookupManager.GetLookupFilePath("LKUP_Country.xml");
            if (this.ddlCountry.Items.Count == 0)
            {
                System.IO.File.Exists(filePath);
            }
            filePath = TableLookupManager.GetLookupFilePath("LKUP_ProvinceState.xml");
            if (this.ddlProvinceState.Items.Count == 0)
            {
                System.IO.File.Exists(filePath);
            }
        }

        private void pSingleDatasetLocation_VisibleChanged(object sender, System.EventArgs e)
        {
            // Each time the control becomes visible, focus goes to the continent drop-down, the
            // first field on the page.
            if (this.Visible)
            { // focus on most appropriate control on page
                ddlContinent.Focus();
            }
        }




        /// <summary>
        /// Returns the live combo box, so callers can read or change its list and text directly.
        /// </summary>
        public ComboBox GetddlContinent
        {
            get { return ddlContinent; }
        }

        public ComboBox GetddlCountry
        {
            get { return ddlCountry; }
        }

        public ComboBox GetddlProvinceState
        {
            get { return ddlProvinceState; }
        }

        #region Validation events


        /// <summary>
        /// Wired to both TextChanged and SelectedIndexChanged, so picking an item can run it twice;
        /// each run rebuilds the country list from the lookup file and marks the page dirty unless
        /// Open is filling.
        /// </summary>
        private void ddlContinent_Changed(object sender, EventArgs e)
        {
            this.OnMarkAsDirtyChanged(this.ddlContinent);
            DataRowView item = null;
            // In DropDown style the typed text is matched case-insensitively against each row's
            // VALUE, so typing "europe" finds a row shown as "Europe"; the first match wins. Other
            // styles use the selected row directly.
            if (this.ddlContinent.DropDownStyle == ComboBoxStyle.DropDown)
            {
                foreach (DataRowView row in this.ddlContinent.Items)
                {
                    if (string.Compare((string)row["VALUE"], this.ddlContinent.Text, true) == 0)
                    {
                        item = row;
                        break;
                    }
                }
            }
            else
            {
                item = (this.ddlContinent.SelectedItem as DataRowView);
            }
            // The full country table is loaded again on every match, so filtering for one
            // continent never carries over to the next.
            if (item != null)
            {
                string filePath = TableLookupManager.GetLookupFilePath("LKUP_Country.xml");
                DataTable dataTable = PageController.LoadTable(filePath);
                int rowIndex = 0;
                // The table is pruned in place: count runs once per original row, while rowIndex only
                // moves past kept rows, because RemoveAt shifts the next row into slot rowIndex.
                // Example: ContinentID values AS, EU, AS, EU filtered by EU remove slot 0, keep
                // slot 0, remove slot 1, keep slot 1, leaving 2 rows.
                for (int i = dataTable.Rows.Count, count = 0; count < i; count++)
                {
                    DataRow dataRow = dataTable.Rows[rowIndex];
                    // C# string inequality compares contents, so a row stays only when its
                    // ContinentID text equals the matched continent's ID.
                    if ((string)dataRow["ContinentID"] != (string)item["ID"])
                    {
                        dataTable.Rows.RemoveAt(rowIndex);
                    }
                    else
                    {
                        rowIndex++;
                    }
                }
                // When no country belongs to the continent the list is emptied; DataSource is
                // cleared first because a bound ComboBox does not allow Items.Clear.
                if (dataTable.Rows.Count == 0)
                {
                    this.ddlCountry.DataSource = null;
                    this.ddlCountry.Items.Clear();
                    return;
                }
                this.ddlCountry.DataSource = dataTable;
                this.ddlCountry.DisplayMember = "VALUE";
                this.ddlCountry.ValueMember = "ID";
                // Leaves no country preselected after rebinding, so the user must choose one.
                this.ddlCountry.SelectedIndex = -1;
            }

            else
            {
                // Text that matches no continent row, for example a typed name not in the lookup,
                // empties the country list.
                this.ddlCountry.DataSource = null;
                this.ddlCountry.Items.Clear();
            }
        }


        /// <summary>
        /// Checks the text as an NVarChar field when focus leaves; any error is shown beside the
        /// control by epValidation, which is set never to blink.
        /// </summary>
        private void ddlContinent_Leave(object sender, System.EventArgs e)
        {
            ControlValidation.bValidate(epValidation, ddlContinent, false, ControlValidation.DBType.NVarChar);
        }

        /// <summary>
        /// Same pattern one level down: the matched country's ID filters LKUP_ProvinceState.xml
        /// rows by their CountryID column and rebinds ddlProvinceState.
        /// </summary>
        private void ddlCountry_Changed(object sender, EventArgs e)
        {
            this.OnMarkAsDirtyChanged(this.ddlCountry);
            DataRowView item = null;
            if (this.ddlCountry.DropDownStyle == ComboBoxStyle.DropDown)
            {
                foreach (DataRowView row in this.ddlCountry.Items)
                {
                    if (string.Compare((string)row["VALUE"], this.ddlCountry.Text, true) == 0)
                    {
                        item = row;
                        break;
                    }
                }
            }
            else
            {
                item = (this.ddlCountry.SelectedItem as DataRowView);
            }
            if (item != null)
            {
                string filePath = TableLookupManager.GetLookupFilePath("LKUP_ProvinceState.xml");
                DataTable dataTable = PageController.LoadTable(filePath);
                int rowIndex = 0;
                // Same in-place pruning as the country filter: count runs once per original row,
                // and rowIndex advances only past rows that are kept.
                for (int i = dataTable.Rows.Count, count = 0; count < i; count++)
                {
                    DataRow dataRow = dataTable.Rows[rowIndex];
                    if ((string)dataRow["CountryID"] != (string)item["ID"])
                    {
                        dataTable.Rows.RemoveAt(rowIndex);
                    }
                    else
                    {
                        rowIndex++;
                    }
                }
                // No province/state for this country: unbind first, then clear, as for the country
                // list.
                if (dataTable.Rows.Count == 0)
                {
                    this.ddlProvinceState.DataSource = null;
                    this.ddlProvinceState.Items.Clear();
                    return;
                }
                this.ddlProvinceState.DataSource = dataTable;
                this.ddlProvinceState.DisplayMember = "VALUE";
                this.ddlProvinceState.ValueMember = "ID";
                this.ddlProvinceState.SelectedIndex = -1;
            }

            else
            {
                this.ddlProvinceState.DataSource = null;
                this.ddlProvinceState.Items.Clear();
            }
        }


        private void ddlCountry_Leave(object sender, System.EventArgs e)
        {
            ControlValidation.bValidate(epValidation, ddlCountry, false, ControlValidation.DBType.NVarChar);
        }

        /// <summary>
        /// Province/state is the last level of the cascade, so a change only marks the page dirty.
        /// </summary>
        private void ddlProvinceState_Changed(object sender, EventArgs e)
        {
            this.OnMarkAsDirtyChanged(this.ddlProvinceState);
        }

        private void ddlProvinceState_Leave(System.Object sender, System.EventArgs e)
        {
            ControlValidation.bValidate(epValidation, ddlProvinceState, false, ControlValidation.DBType.NVarChar);
        }

        private void tbRegionArea_Leave(System.Object sender, System.EventArgs e)
        {
            ControlValidation.bValidate(epValidation, tbRegionArea, false, ControlValidation.DBType.NVarChar);
        }

        private void tbRegionArea_TextChanged(System.Object sender, System.EventArgs e)
        {
            // sender is tbRegionArea, the only control wired to this handler.
            OnMarkAsDirtyChanged((Control)sender);
        }
        #endregion Validation events

        /// <summary>
        /// Every field is checked even after one fails, so each invalid field gets its own error
        /// mark; the result is false if any check fails. With bMultipleDatasets true, disabled
        /// fields are skipped; with false, every field is checked whatever its Enabled state.
        /// </summary>
        public bool bValidate(bool bMultipleDatasets = false) // do not validate fields when multiple datasets are open (they are disabled)
        {
            bool bOk = true;
            if (bMultipleDatasets && !(ddlContinent.Enabled)) bOk = true;
            else
            {
                if (!ControlValidation.bValidate(epValidation, ddlContinent, false, ControlValidation.DBType.NVarChar))
                    bOk = false;
            }
            if (bMultipleDatasets && !(ddlCountry.Enabled)) { }
            else
            {
                if (!ControlValidation.bValidate(epValidation, ddlCountry, false, ControlValidation.DBType.NVarChar))
                    bOk = false;
            }
            if (bMultipleDatasets && !(ddlProvinceState.Enabled)) { }
            else
            {
                if (!ControlValidation.bValidate(epValidation, ddlProvinceState, false, ControlValidation.DBType.NVarChar))
                    bOk = false;
            }
            if (bMultipleDatasets && !(tbRegionArea.Enabled)) { }
            else
            {
                if (!ControlValidation.bValidate(epValidation, tbRegionArea, false, ControlValidation.DBType.NVarChar))
                    bOk = false;
            }




            return bOk;
        }


        /// <summary>
        /// SetPage is called first with the page name, then each field's trimmed text is written
        /// under its "pSingleDatasetLocation.&lt;control&gt;" mapping key. Every field is attempted
        /// even after an earlier bSet fails, and the result is false if any of them fails.
        /// </summary>
        public bool bSave(XmlDocument oDoc)
        {
            // function return value
            bool rtn = true;

            // control values of type string
            string _ddlContinent = string.Empty;
            string _ddlCountry = string.Empty;
            string _ddlProvinceState = string.Empty;
            string _tbRegionArea = string.Empty;


            // handle new, save, and save as and use cases
            MetaXml.SetPage(oDoc, "pSingleDatasetLocation");
            {

                // handle single dataset
                _ddlContinent = ddlContinent.Text.Trim();
                // Text is trimmed before saving, so a continent typed as "  Europe " is stored as
                // "Europe".
                if (!MetaXml.bSet(oDoc, MetadataMapping.Instance.Mappings, "pSingleDatasetLocation.ddlContinent", _ddlContinent))
                    rtn = false;

                // handle single dataset
                _ddlCountry = ddlCountry.Text.Trim();
                if (!MetaXml.bSet(oDoc, MetadataMapping.Instance.Mappings, "pSingleDatasetLocation.ddlCountry", _ddlCountry))
                    rtn = false;

                // handle single dataset
                _ddlProvinceState = ddlProvinceState.Text.Trim();
                if (!MetaXml.bSet(oDoc, MetadataMapping.Instance.Mappings, "pSingleDatasetLocation.ddlProvinceState", _ddlProvinceState))
                    rtn = false;

                // handle single dataset
                _tbRegionArea = tbRegionArea.Text.Trim();
                if (!MetaXml.bSet(oDoc, MetadataMapping.Instance.Mappings, "pSingleDatasetLocation.tbRegionArea", _tbRegionArea))
                    rtn = false;

            }

            // return function value
            return rtn;

        }


        /// <summary>
        /// Each field is reset and then filled from the document by its mapping key; a key bGet
        /// cannot read leaves the field empty and enabled. The fields are filled in cascade order,
        /// continent first.
        /// </summary>
        public void Open(XmlDocument oDoc, bool bNew, bool bDisplayMultipleDataPackages)
        {
            // Must be set before any Text assignment below, because each assignment fires a change
            // handler that would otherwise raise MarkAsDirty_Changed.
            m_bInit = true;

            // control over page change and display of page elements - used to determine when to show alert
            bool bMarkAsDirty = false;

            // error provider 
            epValidation.Clear();

            // clear all screen variables
            epValidation.Clear();

            // control variables
            string _value;

            // ddlContinent -> 1_0_3_0_0_0_0_Continent
            {
                bool bValueChanged = false;

                // Clearing text and selection first keeps a value from the previously opened
                // document from surviving when this document has none.
                ddlContinent.Text = string.Empty;
                ddlContinent.SelectedIndex = -1;
                ddlContinent.Enabled = true;

                if (MetaXml.bGet(oDoc, MetadataMapping.Instance.Mappings, "pSingleDatasetLocation.ddlContinent", out _value))
                {
                    // Setting Text runs ddlContinent_Changed, which rebuilds the country list for
                    // a matching continent before the country field is reset and filled below.
                    ddlContinent.Text = _value;

                    // compare - did it change
                    if (ddlContinent.Text == _value)
                        bValueChanged = false;
                }

                // mark dirty
                if (bValueChanged)
                    bMarkAsDirty = true;

            }

            // ddlCountry -> 1_0_3_0_1_0_0_Country
            {
                bool bValueChanged = false;

                ddlCountry.Text = string.Empty;
                ddlCountry.SelectedIndex = -1;
                ddlCountry.Enabled = true;

                if (MetaXml.bGet(oDoc, MetadataMapping.Instance.Mappings, "pSingleDatasetLocation.ddlCountry", out _value))
                {
                    // Likewise this rebuilds the province/state list for a matching country before
                    // the province/state field is filled.
                    ddlCountry.Text = _value;

                    // compare - did it change
                    if (ddlCountry.Text == _value)
                        bValueChanged = false;
                }

                // mark dirty
                if (bValueChanged)
                    bMarkAsDirty = true;

            }

            // ddlProvinceState -> 1_0_3_0_2_0_0_ProvinceState
            {
                bool bValueChanged = false;

                ddlProvinceState.Text = string.Empty;
                ddlProvinceState.SelectedIndex = -1;
                ddlProvinceState.Enabled = true;

                if (MetaXml.bGet(oDoc, MetadataMapping.Instance.Mappings, "pSingleDatasetLocation.ddlProvinceState", out _value))
                {
                    ddlProvinceState.Text = _value;

                    // compare - did it change
                    if (ddlProvinceState.Text == _value)
                        bValueChanged = false;
                }

                // mark dirty
                if (bValueChanged)
                    bMarkAsDirty = true;

            }

            // tbRegionArea -> 1_0_3_0_3_0_0_Region
            {
                tbRegionArea.Text = string.Empty;
                tbRegionArea.Enabled = true;

                if (MetaXml.bGet(oDoc, MetadataMapping.Instance.Mappings, "pSingleDatasetLocation.tbRegionArea", out _value))
                {
                    tbRegionArea.Text = _value;
                }
                else
                {
                    if (bNew) tbRegionArea.Text = string.Empty;
                }

            }


            // only reset desk for mark as dirty - not for new
            m_bInit = false;

            // mark as dirty
            if (bMarkAsDirty)
                this.OnMarkAsDirtyChanged(this);

        }
        #endregion "Form Events / Methods"

        #region "Private variables / Methods"

        // disable marking pages as dirty during init

        protected bool m_bInit;

        /// <summary>
        /// Releases the designer's components container when one exists, then lets the base class
        /// dispose the child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion "Private variables / Methods"
    }
}
