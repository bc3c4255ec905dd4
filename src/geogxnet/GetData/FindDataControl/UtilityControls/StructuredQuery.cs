/*
 * Lets a user build and edit a text query over a server's metadata fields, checks it against a
 * grammar made from those fields, and stores both the text and an XML form on the metadata query
 * held by BuddyFindDataControl. Source_SelectedIndexChanged records the server and queues
 * HandleMetadataSourceChanged on a pool thread. That method fetches the field list, fills fieldBox
 * and picks which of three panels is visible, moving each UI change onto the control's thread
 * through Invoke. Picking a field loads its operators and values, and bAdd inserts a clause at the
 * caret. Each user edit then runs ValidateQuery, which parses the text, maps the tree to XML in
 * ParseTreeNode and saves both through SetQuery. The loadingMetadataQuery flag keeps text set by
 * the code from counting as a user edit.
 */
using System;
using System.Drawing;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;
using System.Text;
using System.Resources;
using System.Threading;
using System.Runtime.InteropServices;
using Ixritra.GX.GetData.FindDataControl.UtilityClasses;
using Ixritra.GX.Seeker;
using Ixritra.GX.Controls;
using Ixritra.GX.Controls.Helpers;
using Ixritra.Dap;
using Microsoft.Win32;
using System.Xml;
using System.Linq;
using Ixritra.DotNetTools;

namespace Ixritra.GX.GetData.FindDataControl.UtilityControls
{
    [TranslationAttribute("core", "GX/Seeker")]
    internal class StructuredQuery : TranslateUserControl
    {
        #region Public Fields
        public Seeker.FindDataControl BuddyFindDataControl { get; set; }
        public SearchPageControl BuddySearchPageControl { get; set; }
        /// <summary>
        /// Set true by user edits to queryText and by SetQuery whenever it writes a differing text
        /// or XML form; reset to false at the end of a successful load or when ValidateQuery
        /// restores the stored text.
        /// </summary>
        public Boolean QueryHasChanged { get; set; }
        #endregion
        #region Public Properties

        /// <summary>
        /// Reads the error text that EnsureQueryIsValid places on lErrorHolder, so the query counts
        /// as valid until a validation first fails, and again after one passes.
        /// </summary>
        public Boolean DisplayedQueryIsValid
        {
            get
            {
                return string.IsNullOrEmpty(errorProvider.GetError(lErrorHolder));
            }
        }
        #endregion
        #region Private Fields
        /// <summary>
        /// True while the code itself writes queryText, so that queryText_TextChanged returns early
        /// instead of marking the query changed and validating it; it is set on the pool thread in
        /// HandleMetadataSourceChanged and read on the UI thread.
        /// </summary>
        private Boolean loadingMetadataQuery;
        /// <summary>
        /// Server picked through Source_SelectedIndexChanged; it is used by the loader and by field
        /// selection, and while it is null SetQuery stores nothing.
        /// </summary>
        private string defaultServerURL;
        /// <summary>
        /// One slot shared by all four combo boxes: QueryBuilderComboBoxOpen saves the width here
        /// and QueryBuilderComboBoxClosed restores it, which relies on only one list being open at
        /// a time.
        /// </summary>
        private int comboBoxWidthBeforeOpening;
        /// <summary>
        /// Maps each field name to its type name as returned by the server; the keys fill fieldBox,
        /// and the values decide date, number or quoted handling and feed the validation grammar.
        /// </summary>
        private IDictionary<string, string> listOfStructuredQueryFields = new Dictionary<string, string>();
        /// <summary>
        /// Created outside the components container, which is why Dispose frees it separately.
        /// </summary>
        private ToolTip toolTip = new ToolTip();
        #endregion

        #region Designer Fields
        private System.ComponentModel.IContainer components;
        private Label doesNotSupportStructuredQueryLabel;
        private Label loadingStructuredQueryLabel;
        private TextBox queryText;
        private ErrorProvider errorProvider;
        private Panel gbQueryBuilder;
        private ComboBox cbLink;
        private Label lErrorHolder;
        private ComboBox valuetBox;
        private Button bAdd;
        private ComboBox operatorBox;
        private ComboBox fieldBox;
        private DateTimePicker dtValue;
        private Label lblValue;
        private Label lblLink;
        private Label lblOp;
        private Label lblField;
        #endregion

        #region Constructor
        public StructuredQuery()
        {
            InitializeComponent();
            TranslateControls();
            QueryHasChanged = false;
        }
        #endregion
        #region IControlInterface Members
        /// <summary>
        /// The tooltip is freed only on the disposing path where components exists, and components
        /// is always created by InitializeComponent.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                if (toolTip != null)
                {
                    toolTip.Dispose();
                }
                components.Dispose();
            }

            base.Dispose(disposing);
        }
        #endregion
        #region StructuredQuery Events
        /// <summary>
        /// The server call is queued on a pool thread so the network request does not block the UI;
        /// the worker reads defaultServerURL when it runs, not when it is queued.
        /// </summary>
        public void Source_SelectedIndexChanged(string source)
        {
            defaultServerURL = source;
            DelegateWorkToThreadPool.QueueWorkItem(new WaitCallback(HandleMetadataSourceChanged));
        }
        #endregion
        #region Event Callback Handlers
        /// <summary>
        /// Runs on a pool thread. The flag is raised before the text and lists are cleared so those
        /// writes are not taken as user edits. An empty URL, a failing request or an empty field
        /// list each end with the not-supported label and the flag cleared; those early returns
        /// leave QueryHasChanged as it was. Otherwise the stored query text is shown, fieldBox is
        /// filled and the builder appears.
        /// </summary>
        public void HandleMetadataSourceChanged(object stateInfo)
        {
            
            loadingMetadataQuery = true;
            ClearMetadataQuery();
            ClearAllLists();
            ShowLoadingStructuredQuery();
            String serverURL = defaultServerURL;
            if (string.IsNullOrEmpty(defaultServerURL))
            {
                ShowStructuredQueryNotSupported();
            }
            else
            {
                BuddyFindDataControl.MetadataQueryServerURL = serverURL;
                string metaDataQuerystring = BuddyFindDataControl.ListOfDapServers.MetadataQuery.TextString;
                SetQueryText(metaDataQuerystring); //set the current metadata query in the UI

                try
                {
                    Command command = new Command(serverURL, Command.Version.V230, Configuration.HttpTimeout);
                    command.ChangeLogin(BuddyFindDataControl.SecureToken);
                    // Fills the dictionary emptied just before by ClearAllLists; an exception here
                    // lands in the catch below.
                    command.GetStructuredQueryFields(ref listOfStructuredQueryFields);
                }
                catch
                { 
                    ShowStructuredQueryNotSupported();
					loadingMetadataQuery = false;
					return;
                }
                if (listOfStructuredQueryFields.Count == 0)
                {
                    ShowStructuredQueryNotSupported();
					loadingMetadataQuery = false;
					return;
                }
                AddQueryFields();
                ShowStructuredQuery();
            }

            

            // The text loaded above came from the stored query, so it is not a pending user
            // change.
            QueryHasChanged = false;
            loadingMetadataQuery = false;
        }
        #endregion
        #region Functions

        /// <summary>
        /// Called from the pool thread, it re-invokes itself on the UI thread with the same
        /// argument; any exception is swallowed and the text stays as it was.
        /// </summary>
        private void SetQueryText(string queryString)
        {
            try
            {
                if (queryText.InvokeRequired)
                {
                    Action<string> a = SetQueryText;
                    queryText.Invoke(a, queryString);
                }
                else
                {
                    queryText.Text = queryString;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Checks fieldBox but invokes on the control itself, which shares its thread. The names
        /// are added in key order using the default string comparer, and they are appended, so the
        /// box must be cleared first, as ClearAllLists does.
        /// </summary>
        private void AddQueryFields()
        {

            try
            {
                if (fieldBox.InvokeRequired)
                {
                    Action a = AddQueryFields;
                    Invoke(a);
                }
                else
                {
                    var sortedDictionary = listOfStructuredQueryFields.OrderBy(current => current.Key);
                    foreach (KeyValuePair<string, string> kvp in sortedDictionary)
                    {
                        fieldBox.Items.Add(kvp.Key);
                    }
                }
            }
            catch 
            {
            }
        }

        /// <summary>
        /// One of three mutually exclusive views: this one shows only the loading label, the next
        /// shows only the not-supported label, and ShowStructuredQuery shows the builder panel with
        /// the query text box.
        /// </summary>
        private void ShowLoadingStructuredQuery()
        {
            try
            {
                if (InvokeRequired)
                {
                    Action a = ShowLoadingStructuredQuery;
                    Invoke(a);
                }
                else
                {
                    loadingStructuredQueryLabel.Visible = true;
                    doesNotSupportStructuredQueryLabel.Visible = false;
                    gbQueryBuilder.Visible = false;
                    queryText.Visible = false;
                }
            }
            catch
            {
            }
        }

        private void ShowStructuredQueryNotSupported()
        {
            try
            {
                if (InvokeRequired)
                {
                    Action a = ShowStructuredQueryNotSupported;
                    Invoke(a);
                }
                else
                {
                    loadingStructuredQueryLabel.Visible = false;
                    doesNotSupportStructuredQueryLabel.Visible = true;
                    gbQueryBuilder.Visible = false;
                    queryText.Visible = false;
                }
            }
            catch
            {
            }
        }

        private void ShowStructuredQuery()
        {
            try
            {
                if (InvokeRequired)
                {
                    Action a = ShowStructuredQuery;
                    Invoke(a);
                }
                else
                {
                    loadingStructuredQueryLabel.Visible = false;
                    doesNotSupportStructuredQueryLabel.Visible = false;
                    gbQueryBuilder.Visible = true;
                    queryText.Visible = true;
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// Also empties the field dictionary, so until the next load both fieldBox and the
        /// validation grammar see no fields; the link box goes back to its first item.
        /// </summary>
        private void ClearAllLists()
        {
            try
            {
                if (fieldBox.InvokeRequired)
                {
                    Action a = ClearAllLists;
                    fieldBox.Invoke(a);
                }
                else
                {
                    listOfStructuredQueryFields.Clear();
                    fieldBox.Items.Clear();
                    operatorBox.Items.Clear();
                    valuetBox.AutoCompleteCustomSource.Clear();
                    valuetBox.Items.Clear();
                    valuetBox.Text = string.Empty;
                    cbLink.SelectedIndex = 0;
                }
            }
            catch 
            {
            }
        }
        /// <summary>
        /// Unlike the other UI helpers it has no catch, so a failing Invoke reaches
        /// HandleMetadataSourceChanged.
        /// </summary>
        private void ClearMetadataQuery()
        {
            if (queryText.InvokeRequired)
            {
                Action a = ClearMetadataQuery;
                queryText.Invoke(a);
            }
            else
            {
                queryText.Text = string.Empty;
            }
        }
        #endregion
        #region Events
        /// <summary>
        /// Resets the operator and value lists, then asks the server for the chosen field's
        /// operators and looks up its type. Any type except date (compared case-insensitively)
        /// shows the value combo and fetches suggested values. A date type shows the picker and
        /// fetches no values. Any failure is ignored, and whatever lists were filled by then are
        /// still used, so a missing dictionary key leaves the operators loaded but the visibility
        /// unchanged.
        /// </summary>
        private void fieldBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            operatorBox.Items.Clear();
            valuetBox.AutoCompleteCustomSource.Clear();
            valuetBox.Items.Clear();
            valuetBox.Text = string.Empty;

            List<string> listOfFieldOperators = new List<string>();
            List<string> listOfFieldValues = new List<string>();
            string fieldType = string.Empty;


            try
            {
                string serverURL = defaultServerURL;
                Command command = new Command(serverURL, Command.Version.V230, Configuration.HttpTimeout);
                command.ChangeLogin(BuddyFindDataControl.SecureToken);
                command.GetStructuredQueryFieldOperators(fieldBox.Text, ref listOfFieldOperators);
                fieldType = listOfStructuredQueryFields[fieldBox.Text];
                if (string.Compare(fieldType, _n("date"), true) != 0)
                { 
                    dtValue.Visible = false;
                    valuetBox.Visible = true;
                    command.GetStructuredQueryFieldValues(fieldBox.Text, ref listOfFieldValues);
                }
                else
                {
                    dtValue.Visible = true;
                    valuetBox.Visible = false;
                }
            }
            catch 
            {
            }

            //we need to add the different operators to the drop down box
            if (listOfFieldOperators.Count > 0)
            {
                // Preselects "=" when the server offers it, otherwise the first operator; for
                // ["<", "=", ">"] the index becomes 1, and if "=" appeared twice the later index
                // would win.
                int operatorIndex = 0;
                for (int i = 0; i < listOfFieldOperators.Count; i++)
                {
                    string fieldOperator = listOfFieldOperators[i];
                    operatorBox.Items.Add(fieldOperator);
                    if (fieldOperator == "=")
                    {
                        operatorIndex = i;
                    }
                }
                operatorBox.SelectedIndex = operatorIndex;
            }

            //we need to auto complete any field that has been specified
            if (listOfFieldValues.Count > 0)
            {
                // Values of a number field are parsed and sorted numerically, so "10", "9" and
                // "2.5" are listed as 2.5, 9, 10 rather than in string order; values that do not
                // parse are dropped, and values of other types keep the server's order.
                List<double> listOfNumberFieldValues = new List<double>();
                foreach (string value in listOfFieldValues)
                {
                    if (string.Compare(fieldType, _n("number")) == 0)
                    {
                        double numberValue;
                        if (double.TryParse(value, out numberValue))
                        { 
                            listOfNumberFieldValues.Add(numberValue); //we need to add number values in the order that they should be displayed in        
                        }
                    }
                    else
                    {
                        valuetBox.AutoCompleteCustomSource.Add(value);
                        valuetBox.Items.Add(value);
                    }
                }
                if (string.Compare(fieldType, _n("number")) == 0)
                { 
                    listOfNumberFieldValues.Sort();

                    foreach (double numberValue in listOfNumberFieldValues)
                    {
                        valuetBox.AutoCompleteCustomSource.Add(numberValue.ToString());
                        valuetBox.Items.Add(numberValue.ToString());
                    }
                }
            }
        }

        /// <summary>
        /// Each keystroke marks the query changed and validates it at once, unless the text is
        /// being loaded by the code.
        /// </summary>
        private void queryText_TextChanged(object sender, EventArgs e)
        {
            if (loadingMetadataQuery)
            {
                return;
            }
            QueryHasChanged = true;
            EnsureQueryIsValid();
        }

        /// <summary>
        /// The error text set here is what DisplayedQueryIsValid reads. A valid query enables the
        /// results and get buttons unless the browser map is still loading; an invalid query
        /// disables them.
        /// </summary>
        private Boolean EnsureQueryIsValid()
        {
            string validateQuery = ValidateQuery(); 
            errorProvider.SetIconAlignment(lErrorHolder, ErrorIconAlignment.MiddleRight);
            errorProvider.SetError(lErrorHolder, validateQuery);
            
            if (string.IsNullOrEmpty(validateQuery))
            {
                if (!BuddySearchPageControl.loadingBrowserMap)
                {
                    BuddyFindDataControl.EnableResultsAndGetButtons();
                }
                return true;
            }
            else
            { 
                BuddyFindDataControl.DisableResultsAndGetButtons();
                return false;
            }
        }

        #region Query Options
        /// <summary>
        /// Returns early when StopFromSearchCriteriaQuestion returns true. With the picker shown,
        /// the value comes from it as yyyy-MM-dd with literal hyphens. Nothing is added unless
        /// field, operator and value are all non-empty and the field is known. Number values are
        /// inserted bare and others quoted: Depth &gt; 5 with link AND gives " Depth &gt; 5 AND",
        /// and Name = Foo gives " Name = \"Foo\" AND".
        /// </summary>
        private void bAdd_Click(object sender, EventArgs e)
        {
            if (BuddySearchPageControl.StopFromSearchCriteriaQuestion())
            {
                return;    
            }
            
            string fieldName = fieldBox.SelectedItem as string;
            string opValue = operatorBox.SelectedItem as string;
            string value = valuetBox.Text;
            
            if (!valuetBox.Visible && dtValue.Visible)
            {
                value = dtValue.Value.ToString("yyyy'-'MM'-'dd");
            }
            
            if (string.IsNullOrEmpty(fieldName) || string.IsNullOrEmpty(opValue) || string.IsNullOrEmpty(value))
            {
                return;
            }

            if (!listOfStructuredQueryFields.ContainsKey(fieldName))
            {
                return;
            }
            string linkedOperator = cbLink.Text;
            string addData = string.Empty;
            if (listOfStructuredQueryFields[fieldName].Equals(_n("number"),StringComparison.InvariantCultureIgnoreCase))
            {
                addData = string.Format(" {0} {1} {2} {3}", fieldName, opValue, value, linkedOperator);
            }
            else
            {
                addData = string.Format(" {0} {1} \"{2}\" {3}", fieldName, opValue, value, linkedOperator);
            }
            // Saved because assigning Text below resets the selection; that assignment also fires
            // TextChanged and so validates the new query.
            int currentSelectedPosition = queryText.SelectionStart;


            queryText.Text = queryText.Text.Insert(queryText.SelectionStart, addData).Trim();
            //we need to focus on the queryText box. If we don't then the cursor will jump back to the end of the line. Not only that but the selection point/length 
            // will be hidden!
            queryText.Focus(); 
            queryText.SelectionLength = 0; //makes sure no text is selected
            // Puts the caret just after the inserted clause, clamped because Trim may have
            // shortened the text: in an empty box with the caret at 0, the 14-character " Depth >
            // 5 AND" trims to 13 characters, so Min(13, 14) gives 13.
            queryText.SelectionStart = Math.Min(queryText.Text.Length, currentSelectedPosition + addData.Length);
        }
        #endregion
        #region Query Validation
        /// <summary>
        /// The root element only wraps the tree; its InnerXml, meaning the mapped children without
        /// the structured_query tag, is what SetQuery stores next to the text.
        /// </summary>
        private void CreateQueryTree(Irony.Parsing.ParseTree parseTree) 
        {
            XmlDocument document = new XmlDocument();
            XmlElement root = document.CreateElement("structured_query");
            document.AppendChild(root);
            ParseTreeNode(parseTree.Root, root);

            SetQuery(queryText.Text, document.DocumentElement.InnerXml);

        }

        /// <summary>
        /// Maps the parse tree to XML recursively. A comparison becomes a statement element with
        /// operator, field and value attributes. A boolean operator becomes an operator element
        /// with both sides nested inside it. Any other expression descends into its middle child. A
        /// tree for A = "x" AND B &gt; 2 yields an operator element with value AND that holds two
        /// statement elements.
        /// </summary>
        private void ParseTreeNode(Irony.Parsing.ParseTreeNode currentParseNode, XmlElement currentXmlNode)
        {
            if (currentParseNode.Term.Name == _n("query"))
            {
                ParseTreeNode(currentParseNode.ChildNodes[0], currentXmlNode);
            }
            else if (currentParseNode.Term.Name == _n("expression"))
            {
                if (currentParseNode.ChildNodes[1].Term.Name == _n("stringComparisonOperator") ||
                    currentParseNode.ChildNodes[1].Term.Name == _n("dateComparisonOperator") ||
                    currentParseNode.ChildNodes[1].Term.Name == _n("numberComparisonOperator"))
                {
                    XmlElement statementNode = currentXmlNode.OwnerDocument.CreateElement("statement");
                    XmlAttribute attribute = currentXmlNode.OwnerDocument.CreateAttribute("operator");
                    attribute.Value = currentParseNode.ChildNodes[1].ChildNodes[0].Token.Text;
                    statementNode.Attributes.Append(attribute);
                    attribute = currentXmlNode.OwnerDocument.CreateAttribute("field");
                    attribute.Value = currentParseNode.ChildNodes[0].ChildNodes[0].Token.Text;
                    statementNode.Attributes.Append(attribute);
                    attribute = currentXmlNode.OwnerDocument.CreateAttribute("value");
                    // Trim removes double-quote characters from both ends only, so quotes inside a
                    // value are kept.
                    attribute.Value = currentParseNode.ChildNodes[2].Token.Text.Trim('\"');
                    statementNode.Attributes.Append(attribute);

                    currentXmlNode.AppendChild(statementNode);
                }
                else if (currentParseNode.ChildNodes[1].Term.Name == _n("booleanOperator"))
                {
                    XmlElement operatorNode = currentXmlNode.OwnerDocument.CreateElement("operator");
                    XmlAttribute attribute = currentXmlNode.OwnerDocument.CreateAttribute("value");
                    attribute.Value = currentParseNode.ChildNodes[1].ChildNodes[0].Token.Text;
                    operatorNode.Attributes.Append(attribute);

                    currentXmlNode.AppendChild(operatorNode);

                    ParseTreeNode(currentParseNode.ChildNodes[0], operatorNode);
                    ParseTreeNode(currentParseNode.ChildNodes[2], operatorNode);
                }
                else
                {
                    ParseTreeNode(currentParseNode.ChildNodes[1], currentXmlNode);
                }
            }
        }

        /// <summary>
        /// When a user edit is refused through StopFromSearchCriteriaQuestion, the stored text is
        /// put back and no error is reported. An empty box clears the stored query. Otherwise the
        /// grammar and parse tables are rebuilt from the current field list on every call. A parse
        /// error is reported through one of two messages chosen by the first parser message, and a
        /// clean parse is stored through CreateQueryTree.
        /// </summary>
        private string ValidateQuery()
        {
            if (QueryHasChanged)
            {
                if (BuddySearchPageControl.StopFromSearchCriteriaQuestion())
                {
                    // Restoring the text fires TextChanged; the raised flag makes that handler
                    // return instead of validating again.
                    loadingMetadataQuery = true;
                    string metaDataQuerystring = BuddyFindDataControl.ListOfDapServers.MetadataQuery.TextString;
                    SetQueryText(metaDataQuerystring); //set the metadata query back to the one before the users changes

                    loadingMetadataQuery = false;
                    QueryHasChanged = false;
                    return string.Empty;
                }
            }

            if (string.IsNullOrEmpty(queryText.Text))
            {
                SetQuery(string.Empty, string.Empty);
                return string.Empty; //the user needs to see an empty query in order to know what their query does
            }
            
            
            var queryGrammer = new StructuredQueryGrammer(listOfStructuredQueryFields);
		    var parseTables = new Irony.Parsing.LanguageData(queryGrammer);
		    var queryParser = new Irony.Parsing.Parser(parseTables);
            Irony.Parsing.ParseTree parseTree = queryParser.Parse(queryText.Text);
            
            string validateQueryMessage = string.Empty;
            if (parseTree.HasErrors())
            {
                if (parseTree.ParserMessages[0].Message.ToLower().Contains(_n("invalid character:")))
                {
                    validateQueryMessage = _("Multiple schemas not supported");
                }
                else
                {
                    validateQueryMessage = _("Invalid query syntax");
                }
            }
            else
            {
                CreateQueryTree(parseTree);
            }

            return validateQueryMessage;
        }

        /// <summary>
        /// Does nothing while no server has been chosen. Both comparisons ignore letter case, so a
        /// change only in case is not written, and each part that does change sets QueryHasChanged.
        /// </summary>
        private void SetQuery(string textString, string xmlString)
        {
            String serverURL = defaultServerURL;
            if (serverURL != null)
            {
                if (string.Compare(BuddyFindDataControl.ListOfDapServers.MetadataQuery.TextString, textString,true) != 0)
                {
                    BuddyFindDataControl.ListOfDapServers.MetadataQuery.TextString = textString; //set the metadata query prop
                    QueryHasChanged = true;
                }
                if (string.Compare(BuddyFindDataControl.ListOfDapServers.MetadataQuery.XmlString ,xmlString, true) != 0)
                {
                    BuddyFindDataControl.ListOfDapServers.MetadataQuery.XmlString = xmlString; //set the metadata query xml prop
                    QueryHasChanged = true;
                }
            }
        }
        #endregion
        #region ToolTips
        /// <summary>
        /// Shows the full text only when its measured width plus a scroll bar width is wider than
        /// the box, for example 150 + 17 against a width of 160.
        /// </summary>
        private void QueryBuilderComboBoxMouseEnter(object sender, EventArgs e)
        {
            ComboBox currentComboBox = (ComboBox)sender;
            if (SelectedItemIsCutOff(currentComboBox))
            {
                toolTip.Show(currentComboBox.Text, currentComboBox);
            }


        }

        private void QueryBuilderComboBoxMouseLeave(object sender, EventArgs e)
        {
            ComboBox currentComboBox = (ComboBox)sender;
            toolTip.Hide(currentComboBox);
        }
        #endregion
        /// <summary>
        /// Widens the open list to the widest item when that is wider than the box; the box's
        /// Width, not its previous DropDownWidth, is what gets restored on close.
        /// </summary>
        private void QueryBuilderComboBoxOpen(object sender, EventArgs e)
        {
            // Store the current width of the dropped list to set it back
            ComboBox currentComboBox = (ComboBox)sender;
            comboBoxWidthBeforeOpening = currentComboBox.Width;
            // If the required dropped width is larger than the actual width
            // then set the dropped width to the required width.
            int maxItemWidth = GetMinimumWidthRequiredToShowAllItems(currentComboBox);
            if (maxItemWidth > comboBoxWidthBeforeOpening)
            {
                currentComboBox.DropDownWidth = maxItemWidth;
            }
        }

        private void QueryBuilderComboBoxClosed(object sender, EventArgs e)
        {
            // Set the dropped width back to the last stored width
            ComboBox currentComboBox = (ComboBox)sender;
            currentComboBox.DropDownWidth = comboBoxWidthBeforeOpening;
        }
        /// <summary>
        /// Returns the widest measured item, adding the scroll bar width when there are more items
        /// than MaxDropDownItems: a widest item of 120 pixels with a 17-pixel bar gives 137. Each
        /// item is cast to string, and an empty list gives 0, which never widens the list.
        /// </summary>
        private int GetMinimumWidthRequiredToShowAllItems(ComboBox box)
        {
            int maxItemWidth = 0;
            int scrollBarwidthBuffer = 0;
            // It's necessary to ask for a wider width if the number of items is
            // bigger than the max item to display.
            if (box.Items.Count > box.MaxDropDownItems)
            {

                scrollBarwidthBuffer = SystemInformation.VerticalScrollBarWidth;
            }
            Graphics grp = box.CreateGraphics();
            foreach (string item in box.Items)
            {
                int currentItemWidth = (int)grp.MeasureString(item, box.Font).Width + scrollBarwidthBuffer;
                if (currentItemWidth > maxItemWidth)
                {
                    maxItemWidth = currentItemWidth;
                }
            }
            return maxItemWidth;
        }

        private bool SelectedItemIsCutOff(ComboBox box)
        {
            Graphics grp = box.CreateGraphics();
            int selectedItemWidth = (int)grp.MeasureString(box.Text, box.Font).Width + (SystemInformation.VerticalScrollBarWidth);
            return selectedItemWidth > box.Width;
        }

        /// <summary>
        /// Only acts on Suggest or SuggestAppend boxes that are open and editable, and lets Return
        /// and Escape through untouched.
        /// </summary>
        private void valuetBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            ComboBox box = sender as ComboBox;
            if (!e.Handled && box.DroppedDown && e.KeyChar != (char)Keys.Return && e.KeyChar != (char)Keys.Escape && box.DropDownStyle == ComboBoxStyle.DropDown)
            {
                //we need to stop the combo box from showing the auto complete dropdown because we want to see the keyboard onscreen
                if (box.AutoCompleteMode == AutoCompleteMode.Suggest || box.AutoCompleteMode == AutoCompleteMode.SuggestAppend)
                {
                    box.DroppedDown = false;
                }
            }
        }
        #endregion

        #region Designer
        /// <summary>
        /// The four combo boxes share the open, close and tooltip handlers; only fieldBox reloads
        /// data on selection, and only valuetBox handles key presses.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(StructuredQuery));
            doesNotSupportStructuredQueryLabel = new Label();
            loadingStructuredQueryLabel = new Label();
            queryText = new TextBox();
            errorProvider = new ErrorProvider(components);
            gbQueryBuilder = new Panel();
            lblValue = new Label();
            lblLink = new Label();
            lblOp = new Label();
            lblField = new Label();
            cbLink = new ComboBox();
            lErrorHolder = new Label();
            valuetBox = new ComboBox();
            bAdd = new Button();
            operatorBox = new ComboBox();
            fieldBox = new ComboBox();
            dtValue = new DateTimePicker();
            ((System.ComponentModel.ISupportInitialize)errorProvider).BeginInit();
            gbQueryBuilder.SuspendLayout();
            SuspendLayout();
            // 
            // doesNotSupportStructuredQueryLabel
            // 
            resources.ApplyResources(doesNotSupportStructuredQueryLabel, "doesNotSupportStructuredQueryLabel");
            doesNotSupportStructuredQueryLabel.ForeColor = SystemColors.GrayText;
            doesNotSupportStructuredQueryLabel.Name = "doesNotSupportStructuredQueryLabel";
            // 
            // loadingStructuredQueryLabel
            // 
            resources.ApplyResources(loadingStructuredQueryLabel, "loadingStructuredQueryLabel");
            loadingStructuredQueryLabel.Name = "loadingStructuredQueryLabel";
            // 
            // queryText
            // 
            resources.ApplyResources(queryText, "queryText");
            queryText.Name = "queryText";
            queryText.TextChanged += new EventHandler(queryText_TextChanged);
            // 
            // errorProvider
            // 
            errorProvider.BlinkStyle = ErrorBlinkStyle.NeverBlink;
            errorProvider.ContainerControl = this;
            // 
            // gbQueryBuilder
            // 
            resources.ApplyResources(gbQueryBuilder, "gbQueryBuilder");
            gbQueryBuilder.Controls.Add(lblValue);
            gbQueryBuilder.Controls.Add(lblLink);
            gbQueryBuilder.Controls.Add(lblOp);
            gbQueryBuilder.Controls.Add(lblField);
            gbQueryBuilder.Controls.Add(cbLink);
            gbQueryBuilder.Controls.Add(lErrorHolder);
            gbQueryBuilder.Controls.Add(valuetBox);
            gbQueryBuilder.Controls.Add(bAdd);
            gbQueryBuilder.Controls.Add(operatorBox);
            gbQueryBuilder.Controls.Add(fieldBox);
            gbQueryBuilder.Controls.Add(dtValue);
            gbQueryBuilder.Name = "gbQueryBuilder";
            // 
            // lblValue
            // 
            resources.ApplyResources(lblValue, "lblValue");
            lblValue.Name = "lblValue";
            // 
            // lblLink
            // 
            resources.ApplyResources(lblLink, "lblLink");
            lblLink.Name = "lblLink";
            // 
            // lblOp
            // 
            resources.ApplyResources(lblOp, "lblOp");
            lblOp.Name = "lblOp";
            // 
            // lblField
            // 
            resources.ApplyResources(lblField, "lblField");
            lblField.Name = "lblField";
            // 
            // cbLink
            // 
            resources.ApplyResources(cbLink, "cbLink");
            cbLink.DropDownStyle = ComboBoxStyle.DropDownList;
            cbLink.FormattingEnabled = true;
            cbLink.Items.AddRange(new object[] {
                resources.GetString("cbLink.Items"),
                resources.GetString("cbLink.Items1"),
                resources.GetString("cbLink.Items2")});
            cbLink.Name = "cbLink";
            cbLink.TabStop = false;
            cbLink.DropDown += new EventHandler(QueryBuilderComboBoxOpen);
            cbLink.DropDownClosed += new EventHandler(QueryBuilderComboBoxClosed);
            cbLink.MouseEnter += new EventHandler(QueryBuilderComboBoxMouseEnter);
            cbLink.MouseLeave += new EventHandler(QueryBuilderComboBoxMouseLeave);
            // 
            // lErrorHolder
            // 
            resources.ApplyResources(lErrorHolder, "lErrorHolder");
            lErrorHolder.Name = "lErrorHolder";
            // 
            // valuetBox
            // 
            resources.ApplyResources(valuetBox, "valuetBox");
            valuetBox.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            valuetBox.AutoCompleteSource = AutoCompleteSource.CustomSource;
            valuetBox.FormattingEnabled = true;
            valuetBox.Name = "valuetBox";
            valuetBox.TabStop = false;
            valuetBox.DropDown += new EventHandler(QueryBuilderComboBoxOpen);
            valuetBox.DropDownClosed += new EventHandler(QueryBuilderComboBoxClosed);
            valuetBox.KeyPress += new KeyPressEventHandler(valuetBox_KeyPress);
            valuetBox.MouseEnter += new EventHandler(QueryBuilderComboBoxMouseEnter);
            valuetBox.MouseLeave += new EventHandler(QueryBuilderComboBoxMouseLeave);
            // 
            // bAdd
            // 
            resources.ApplyResources(bAdd, "bAdd");
            bAdd.Name = "bAdd";
            bAdd.UseVisualStyleBackColor = true;
            bAdd.Click += new EventHandler(bAdd_Click);
            // 
            // operatorBox
            // 
            resources.ApplyResources(operatorBox, "operatorBox");
            operatorBox.DropDownStyle = ComboBoxStyle.DropDownList;
            operatorBox.FormattingEnabled = true;
            operatorBox.Name = "operatorBox";
            operatorBox.TabStop = false;
            operatorBox.DropDown += new EventHandler(QueryBuilderComboBoxOpen);
            operatorBox.DropDownClosed += new EventHandler(QueryBuilderComboBoxClosed);
            operatorBox.MouseEnter += new EventHandler(QueryBuilderComboBoxMouseEnter);
            operatorBox.MouseLeave += new EventHandler(QueryBuilderComboBoxMouseLeave);
            // 
            // fieldBox
            // 
            resources.ApplyResources(fieldBox, "fieldBox");
            fieldBox.DropDownStyle = ComboBoxStyle.DropDownList;
            fieldBox.FormattingEnabled = true;
            fieldBox.Name = "fieldBox";
            fieldBox.TabStop = false;
            fieldBox.DropDown += new EventHandler(QueryBuilderComboBoxOpen);
            fieldBox.SelectedIndexChanged += new EventHandler(fieldBox_SelectedIndexChanged);
            fieldBox.DropDownClosed += new EventHandler(QueryBuilderComboBoxClosed);
            fieldBox.MouseEnter += new EventHandler(QueryBuilderComboBoxMouseEnter);
            fieldBox.MouseLeave += new EventHandler(QueryBuilderComboBoxMouseLeave);
            // 
            // dtValue
            // 
            resources.ApplyResources(dtValue, "dtValue");
            dtValue.Format = DateTimePickerFormat.Custom;
            dtValue.Name = "dtValue";
            // 
            // StructuredQuery
            // 
            resources.ApplyResources(this, "$this");
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(gbQueryBuilder);
            Controls.Add(queryText);
            Controls.Add(loadingStructuredQueryLabel);
            Controls.Add(doesNotSupportStructuredQueryLabel);
            Name = "StructuredQuery";
            ((System.ComponentModel.ISupportInitialize)errorProvider).EndInit();
            gbQueryBuilder.ResumeLayout(false);
            gbQueryBuilder.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }
        #endregion

    }
}
