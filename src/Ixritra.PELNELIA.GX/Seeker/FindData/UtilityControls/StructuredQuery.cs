/*
 * A WinForms control for building a structured metadata query, either by typing it or by adding
 * field, operator and value clauses, and for turning it into XML. Source_SelectedIndexChanged
 * stores the server key and queues HandleMetadataSourceChanged on a pool thread. That method
 * fetches the field-to-type map from the server's catalog connection, fills the field list through
 * SafeInvoke, and switches between the loading, not-supported and builder views, raising the show
 * or hide events. Outside a reload, each text change runs ValidateQuery, which parses the text
 * with an Irony grammar built from the field map and, on success, walks the parse tree into
 * QueryXml. An error icon with a tooltip shows the outcome.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using Ixritra.PELNELIA.GX.Connection;
using Ixritra.PELNELIA.GX.Properties;
using Ixritra.PELNELIA.GX.Seeker.FindData.UtilityClasses;
using Ixritra.GX.Controls.Helpers;
using Irony.Parsing;
using TranslationAttribute = Ixritra.GX.Controls.Helpers.TranslationAttribute;

namespace Ixritra.PELNELIA.GX.Seeker.FindData.UtilityControls
{
    [Translation("core","GX/Seeker")]
	internal partial class StructuredQuery : TranslateUserControl
	{
		/// <summary>
		/// True while HandleMetadataSourceChanged runs, so queryText_TextChanged does nothing while
		/// the lists are reset.
		/// </summary>
		private bool loadingMetadataQuery;
		/// <summary>
		/// Maps each field name to its type name. The type decides between the date picker and the
		/// value box, whether values are sorted as numbers, and whether added values are quoted.
		/// </summary>
		private IDictionary<string, string> listOfStructuredQueryFields = new Dictionary<string, string>();
		/// <summary>
		/// Key into Servers.Instance.ListOfServers; both the loader and field selection look up the
		/// connection through it.
		/// </summary>
		private string defaultServerURL;
		/// <summary>
		/// Kept apart from the designer's toolTip1 and used only for hover text on cut-off combo
		/// boxes, so Dispose releases it on its own.
		/// </summary>
		private readonly ToolTip toolTip = new ToolTip();
		/// <summary>
		/// Set when the value drop-down opens and restored on close; it stays 0 until the first
		/// open, and the close handler then does nothing.
		/// </summary>
		private int comboBoxWidthBeforeOpening;

		/// <summary>
		/// Each prompt goes through the translation function on every read, so comparisons against
		/// a prompt use the current language.
		/// </summary>
		private string PROMPT_QUERYBOX => _("Example: Continent { get { return \"North America\" AND Province/State { get { return \"Quebec\"");
		private string PROMPT_FIELD => _("-Select a metadata field-");
		private string PROMPT_OPERATOR => _("-Select an operator-");
		private string PROMPT_VALUE => _("-Type or select a value-");
		private string PROMPT_NONE_LINK => _("-None-");

		public string QueryText
		{
			get { return queryText.Text; }
			set { SetQueryText(value); }
		}

		/// <summary>
		/// Inner XML of the structured_query root from the last successful parse; set to empty when
		/// the text is empty.
		/// </summary>
		public string QueryXml { get; private set; }

		/// <summary>
		/// True only while QueryXml has non-blank content.
		/// </summary>
		public bool DisplayedQueryIsValid
		{
			get { return !String.IsNullOrWhiteSpace(QueryXml); }
		}

		public event EventHandler ShowAdvancedSearch;
		public event EventHandler HideAdvancedSearch;
		public event EventHandler LoadLastSavedSearch;

		public StructuredQuery()
		{
			InitializeComponent();

			TranslateControls();
		}

		/// <summary>
		/// The hover tooltip is not in components, so it is disposed here as well.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				if (toolTip != null)
					toolTip.Dispose();
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// The load runs on a pool thread, so every UI update inside it goes through SafeInvoke.
		/// </summary>
		public void Source_SelectedIndexChanged(string source)
		{
			defaultServerURL = source;
			DelegateWorkToThreadPool.QueueWorkItem(HandleMetadataSourceChanged);
		}

		/// <summary>
		/// Steps run in order: set the flag, clear the lists, show the loading view, then fetch. An
		/// empty key ends in the not-supported view.
		/// </summary>
		private void HandleMetadataSourceChanged(object stateInfo)
		{
			loadingMetadataQuery = true;
			ClearAllLists();
			ShowLoadingStructuredQuery();


			var serverInformation = defaultServerURL;

			if (String.IsNullOrEmpty(defaultServerURL))
			{
				ShowStructuredQueryNotSupported();
			}
			else
			{
				// A server that is not a DAPServer, or a connection that is not an
				// ICatalogConnection, gives null and then throws on the next member access; the
				// catch sends these and any fetch failure to the not-supported view.
				try
				{
					var selectedServer = Servers.Instance.ListOfServers[serverInformation] as DAPServer;
					var connection = selectedServer.Connection as ICatalogConnection;
					listOfStructuredQueryFields = connection.GetStructuredQueryFields();
				}
				catch
				{
					ShowStructuredQueryNotSupported();
					loadingMetadataQuery = false;
					return;
				}


				// A server with no fields also counts as not supported; like the catch, this
				// return skips LoadLastSavedSearch.
				if (listOfStructuredQueryFields.Count == 0)
				{
					ShowStructuredQueryNotSupported();
					loadingMetadataQuery = false;
					return;
				}

				AddQueryFields();
				ShowStructuredQuery();

				// Checks any text already in the box against the new field set. The flag is still
				// set, so this is called directly.
				EnsureQueryIsValid();
			}

			loadingMetadataQuery = false;
			// Raised after a successful load and after the empty-key case.
			LoadLastSavedSearch?.Invoke(this, null);
		}

		private void SetQueryText(string queryString)
		{
			queryText.SafeInvoke(() => queryText.Text = queryString);
		}

		private void AddQueryFields()
		{
			// Adds the field names sorted by key after the prompt item that ClearAllLists left at
			// index 0.
			fieldBox.SafeInvoke(() =>
			{
				var orderedlist = listOfStructuredQueryFields.OrderBy(current => current.Key);
				foreach (var currentKeyValue in orderedlist)
				{
					fieldBox.Items.Add(currentKeyValue.Key);
				}
			});
		}

		private void ShowLoadingStructuredQuery()
		{
			this.SafeInvoke(new Action(() =>
			{
				loadingStructuredQueryLabel.Visible = true;
				doesNotSupportStructuredQueryLabel.Visible = false;
				panelQueryBuilder.Visible = false;
				queryText.Visible = false;
				HideAdvancedSearch?.Invoke(this, null);
			}));
		}

		private void ShowStructuredQueryNotSupported()
		{
			this.SafeInvoke(new Action(() =>
			{
				loadingStructuredQueryLabel.Visible = false;
				doesNotSupportStructuredQueryLabel.Visible = true;
				panelQueryBuilder.Visible = false;
				queryText.Visible = false;
				HideAdvancedSearch?.Invoke(this, null);
			}));
		}

		private void ShowStructuredQuery()
		{
			this.SafeInvoke(new Action(() =>
			{
				loadingStructuredQueryLabel.Visible = false;
				doesNotSupportStructuredQueryLabel.Visible = false;
				panelQueryBuilder.Visible = true;
				queryText.Visible = true;
				ShowAdvancedSearch?.Invoke(this, null);
			}));
		}

		/// <summary>
		/// Leaves the prompt as item 0 in the field and operator lists, so index 0 means nothing is
		/// chosen. Selecting index 0 here also fires fieldBox_SelectedIndexChanged, which returns
		/// at once.
		/// </summary>
		private void ClearAllLists()
		{
			fieldBox.SafeInvoke(() =>
			{
				listOfStructuredQueryFields.Clear();
				fieldBox.Items.Clear();
				fieldBox.Items.Add(PROMPT_FIELD);
				fieldBox.SelectedIndex = 0;

				operatorBox.Items.Clear();
				operatorBox.Items.Add(PROMPT_OPERATOR);
				operatorBox.SelectedIndex = 0;

				valuetBox.AutoCompleteCustomSource.Clear();
				valuetBox.Items.Clear();
				valuetBox.Text = PROMPT_VALUE;

				cbLink.SelectedIndex = 0;
			});
		}

		/// <summary>
		/// For a real field, resets the operator and value lists and asks the server for operators
		/// and, unless the type is date, for values. Any exception is swallowed, which leaves only
		/// the prompts.
		/// </summary>
		private void fieldBox_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (fieldBox.SelectedIndex == 0)
				return;

			operatorBox.Items.Clear();
			operatorBox.Items.Add(PROMPT_OPERATOR);
			operatorBox.SelectedIndex = 0;

			valuetBox.AutoCompleteCustomSource.Clear();
			valuetBox.Items.Clear();
			valuetBox.Text = PROMPT_VALUE;

			List<string> fieldOperators = new List<string>();
			List<string> fieldValues = new List<string>();
			string fieldType = string.Empty;

			try
			{
				var serverInformation = defaultServerURL;
				var selectedServer = Servers.Instance.ListOfServers[serverInformation] as DAPServer;
				var connection = selectedServer.Connection as ICatalogConnection;
				fieldOperators = connection.GetStructuredQueryFieldOperators(fieldBox.Text);
				fieldType = listOfStructuredQueryFields[fieldBox.Text];

				// Case-insensitive check: a date field shows the picker and fetches no values.
				if (String.Compare(fieldType, _n("date"), true) != 0)
				{
					dtValue.Visible = false;
					valuetBox.Visible = true;
					fieldValues = connection.GetStructuredQueryFieldValues(fieldBox.Text);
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

			// Selects "=" if it is offered, otherwise the prompt at index 0. For example, ["<",
			// "=", ">"] become items 1 to 3, so index 2 is selected.
			if (fieldOperators.Count > 0)
			{
				var equalOperationIndex = 0;
				for (var i = 0; i < fieldOperators.Count; i++)
				{
					var currentOperator = fieldOperators[i];
					operatorBox.Items.Add(currentOperator);
					if (currentOperator == "=")
						equalOperationIndex = operatorBox.Items.IndexOf(currentOperator);
				}
				operatorBox.SelectedIndex = equalOperationIndex;
			}

			// For the number type (compared case-sensitively here), values are parsed as doubles,
			// unparseable ones dropped, and the rest sorted by value, so 9 comes before 10. Other
			// types keep the server's order.
			if (fieldValues.Count > 0)
			{
				var queryValues = new List<double>();

				foreach (var currentFieldValue in fieldValues)
				{
					double field;
					if (String.Compare(fieldType, _n("number")) == 0)
					{
						if (double.TryParse(currentFieldValue, out field))
							queryValues.Add(field);
					}
					else
					{
						valuetBox.AutoCompleteCustomSource.Add(currentFieldValue);
						valuetBox.Items.Add(currentFieldValue);
					}
				}

				if (String.Compare(fieldType, _n("number")) == 0)
				{
					queryValues?.Sort();
					foreach (double queryValue in queryValues)
					{
						valuetBox.AutoCompleteCustomSource.Add(queryValue.ToString());
						valuetBox.Items.Add(queryValue.ToString());
					}
				}

				// Rebuilds the auto-complete source from Items and replaces the collection filled
				// in the loops.
				var autoComplete = new AutoCompleteStringCollection();
				foreach (string value in valuetBox.Items)
				{
					autoComplete.Add(value);
				}
				valuetBox.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
				valuetBox.AutoCompleteSource = AutoCompleteSource.CustomSource;
				valuetBox.AutoCompleteCustomSource = autoComplete;
			}
		}

		private void queryText_TextChanged(object sender, EventArgs e)
		{
			if (loadingMetadataQuery)
				return;

			labelPromptQueryText.Visible = (String.IsNullOrWhiteSpace(queryText.Text) && !queryText.Focused);
			// When the text holds line breaks, this assignment changes it and runs the handler
			// again; the second pass finds no breaks.
			queryText.Text = queryText.Text.Replace('\n', ' ').Replace('\r', ' ');

			EnsureQueryIsValid();
		}

		/// <summary>
		/// Blocks carriage-return and line-feed keys so typed text stays on one line; breaks that
		/// get in another way are replaced in TextChanged.
		/// </summary>
		private void queryText_KeyPress(object sender, KeyPressEventArgs e)
		{
			if (e.KeyChar == '\r' || e.KeyChar == '\r' || e.KeyChar == '\n')
				e.Handled = true;
		}

		private void queryText_Enter(object sender, EventArgs e)
		{
			labelPromptQueryText.Visible = false;
		}

		private void queryText_Leave(object sender, EventArgs e)
		{
			// Shows the prompt again only when the box is left blank.
			labelPromptQueryText.Visible = String.IsNullOrWhiteSpace(queryText.Text);
		}

		/// <summary>
		/// Returns true when the text is empty or parses; neither caller here uses the result.
		/// </summary>
		private bool EnsureQueryIsValid()
		{
			var errorMessage = ValidateQuery();
			if (!string.IsNullOrEmpty(errorMessage))
				showQueryError(errorMessage);
			else
				hideQueryError();
			if (String.IsNullOrEmpty(errorMessage))
				return true;
			return false;
		}

		private void showQueryError(string message)
		{
			// SafeInvoke is needed because validation can run from the pool-thread loader.
			pictureBoxErrorIcon.SafeInvoke(() =>
			{
				pictureBoxErrorIcon.Show();
				toolTip1.SetToolTip(pictureBoxErrorIcon, message);
			});
		}

		private void hideQueryError()
		{
			pictureBoxErrorIcon.SafeInvoke(delegate { pictureBoxErrorIcon.Hide(); });
		}

		/// <summary>
		/// Builds one clause. When the date picker is shown, its date replaces the value as
		/// yyyy-MM-dd. Nothing is added if a part is missing or still a prompt, or if the field is
		/// not in the current map. Field Depth, operator &gt;, value 5 and link AND give " Depth
		/// &gt; 5 AND "; a non-number field has its value wrapped in double quotes.
		/// </summary>
		private void bAdd_Click(object sender, EventArgs e)
		{
			string field = fieldBox.SelectedItem as string;
			string operation = operatorBox.SelectedItem as string;
			string value = valuetBox.Text;

			if (!valuetBox.Visible)
			{
				if (dtValue.Visible)
				{
					value = dtValue.Value.ToString("yyyy'-'MM'-'dd");
				}
			}

			if (String.IsNullOrEmpty(field) || field.Equals(PROMPT_FIELD) || String.IsNullOrEmpty(operation) || operation.Equals(PROMPT_OPERATOR) || String.IsNullOrEmpty(value) || value.Equals(PROMPT_VALUE))
				return;

			if (!listOfStructuredQueryFields.ContainsKey(field))
				return;

			string operand = cbLink.Text.Equals(PROMPT_NONE_LINK) ? String.Empty : cbLink.Text;

			string query = string.Empty;
			if (listOfStructuredQueryFields[field].Equals(_n("number"), StringComparison.InvariantCultureIgnoreCase))
				query = string.Format(" {0} {1} {2} {3}", field, operation, value, operand);
			else
				query = string.Format(" {0} {1} \"{2}\" {3}", field, operation, value, operand);

			// Inserts the clause at the caret, trims the result, and puts the caret after the
			// clause, capped at the text length because trimming can shorten it. Setting Text
			// revalidates.
			int currentSelectionMark = queryText.SelectionStart;
			queryText.Text = queryText.Text.Insert(queryText.SelectionStart, query).Trim();
			queryText.Focus();
			queryText.SelectionLength = 0;
			queryText.SelectionStart = Math.Min(queryText.Text.Length, currentSelectionMark + query.Length);
		}

		private void CreateQueryTree(ParseTree parseTree)
		{
			XmlDocument xmlDoc = new XmlDocument();

			XmlElement root = xmlDoc.CreateElement("structured_query");
			xmlDoc.AppendChild(root);

			ParseTreeNode(parseTree.Root, root);

			// Inner XML only, so the structured_query wrapper is not part of QueryXml.
			QueryXml = xmlDoc.DocumentElement.InnerXml;
		}

		/// <summary>
		/// A query node goes to its first child. An expression whose middle child is a comparison
		/// operator becomes a statement element with operator, field and value attributes, with
		/// double quotes trimmed from the value. A booleanOperator expression becomes an operator
		/// element that holds both sides, so nesting follows the parse. Any other expression goes
		/// into its middle child, and other terms add nothing.
		/// </summary>
		private void ParseTreeNode(ParseTreeNode currentParseNode, XmlElement currentXmlNode)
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
					XmlAttribute statementAttribute = currentXmlNode.OwnerDocument.CreateAttribute("operator");
					statementAttribute.Value = currentParseNode.ChildNodes[1].ChildNodes[0].Token.Text;
					statementNode.Attributes.Append(statementAttribute);

					statementAttribute = currentXmlNode.OwnerDocument.CreateAttribute("field");
					statementAttribute.Value = currentParseNode.ChildNodes[0].ChildNodes[0].Token.Text;
					statementNode.Attributes.Append(statementAttribute);

					statementAttribute = currentXmlNode.OwnerDocument.CreateAttribute("value");
					statementAttribute.Value = currentParseNode.ChildNodes[2].Token.Text.Trim(new char[] {'"'});
					statementNode.Attributes.Append(statementAttribute);

					currentXmlNode.AppendChild(statementNode);
				}
				else if (currentParseNode.ChildNodes[1].Term.Name == _n("booleanOperator"))
				{
					XmlElement operationNode = currentXmlNode.OwnerDocument.CreateElement("operator");
					XmlAttribute valueAttribute = currentXmlNode.OwnerDocument.CreateAttribute("value");
					valueAttribute.Value = currentParseNode.ChildNodes[1].ChildNodes[0].Token.Text;
					operationNode.Attributes.Append(valueAttribute);
					currentXmlNode.AppendChild(operationNode);

					ParseTreeNode(currentParseNode.ChildNodes[0], operationNode);
					ParseTreeNode(currentParseNode.ChildNodes[2], operationNode);
				}
				else
					ParseTreeNode(currentParseNode.ChildNodes[1], currentXmlNode);
			}
		}

		/// <summary>
		/// Empty text is valid and gives empty XML. The grammar, language and parser are rebuilt
		/// from the current field map on every call. Only the first parser message is read: an
		/// invalid-character message gets its own text and anything else a generic syntax error. On
		/// error QueryXml keeps its previous value.
		/// </summary>
		private string ValidateQuery()
		{
			if (String.IsNullOrEmpty(queryText.Text))
			{
				QueryXml = String.Empty;
				return String.Empty;
			}

			var grammer = new StructuredQueryGrammer(listOfStructuredQueryFields);
			var language = new LanguageData(grammer);
			var parser = new Parser(language);
			ParseTree t = parser.Parse(queryText.Text);

			string errorMessage = string.Empty;

			if (t.HasErrors())
			{
				if (t.ParserMessages[0].Message.ToLower().Contains(_n("invalid character:")) == true)
				{
					errorMessage = _("Multiple schemas not supported");
				}
				else
					errorMessage = _("Invalid query syntax");
			}
			else
			{
				CreateQueryTree(t);
			}

			return errorMessage;
		}

		private void QueryBuilderComboBoxMouseEnter(object sender, EventArgs e)
		{
			var comboBox = (ComboBox) sender;
			// Shows the full text on hover only when it is measured wider than the box.
			if (SelectedItemIsCutOff(comboBox))
			{
				toolTip.Show(comboBox.Text, comboBox);
			}
		}

		private void QueryBuilderComboBoxMouseLeave(object sender, EventArgs e)
		{
			var comboBox = (ComboBox) sender;
			toolTip.Hide(comboBox);
		}

		/// <summary>
		/// Widens the list to fit its widest item. cbLink has only the close handler, so on close
		/// it takes the width last recorded here.
		/// </summary>
		private void QueryBuilderComboBoxOpen(object sender, EventArgs e)
		{
			var comboBox = (ComboBox) sender;
			comboBoxWidthBeforeOpening = comboBox.Width;

			var width = GetMinimumWidthRequiredToShowAllItems(comboBox);
			if (width > comboBoxWidthBeforeOpening && width > 0)
			{
				comboBox.DropDownWidth = width;
			}
		}

		private void QueryBuilderComboBoxClosed(object sender, EventArgs e)
		{
			if (comboBoxWidthBeforeOpening <= 0)
				return;

			var comboBox = (ComboBox) sender;
			comboBox.DropDownWidth = comboBoxWidthBeforeOpening;
		}

		/// <summary>
		/// Returns the widest item in pixels, plus one scrollbar width when there are more items
		/// than MaxDropDownItems, or 0 for an empty list. Each item is cast to string.
		/// </summary>
		private int GetMinimumWidthRequiredToShowAllItems(ComboBox box)
		{
			var maximumItemWidth = 0;
			var scrollbarWidth = 0;
			if (box.Items.Count > box.MaxDropDownItems)
			{
				scrollbarWidth = SystemInformation.VerticalScrollBarWidth;
			}

			Graphics objGraphics = box.CreateGraphics();
			foreach (string currentBoxItem in box.Items)
			{
				var currentItemWidth = (int) (objGraphics.MeasureString(currentBoxItem, box.Font)).Width + scrollbarWidth;
				if (currentItemWidth > maximumItemWidth)
				{
					maximumItemWidth = currentItemWidth;
				}
			}

			return maximumItemWidth;
		}

		private bool SelectedItemIsCutOff(ComboBox box)
		{
			Graphics objGraphics = box.CreateGraphics();
			var selectedItemWidth = (int) objGraphics.MeasureString(box.Text, box.Font).Width;
			// Counts the text as cut off when its width plus one scrollbar width is larger than
			// the box width.
			return (selectedItemWidth + SystemInformation.VerticalScrollBarWidth) > box.Width;
		}

		/// <summary>
		/// Closes an open list in an editable box with suggest auto-complete when a key other than
		/// Enter or Escape is typed.
		/// </summary>
		private void valuetBox_KeyPress(object sender, KeyPressEventArgs e)
		{
			ComboBox cb = sender as ComboBox;
			if (!e.Handled)
			{
				if (cb.DroppedDown)
				{
					if (e.KeyChar != (char)Keys.Enter && e.KeyChar != (char)Keys.Escape)
					{
						if (cb.DropDownStyle == ComboBoxStyle.DropDown)
						{
							if (cb.AutoCompleteMode == AutoCompleteMode.Suggest || cb.AutoCompleteMode == AutoCompleteMode.SuggestAppend)
							{
								cb.DroppedDown = false;
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// The prompt label lies over the text box; clicking it hides the prompt and moves focus
		/// into the box.
		/// </summary>
		private void labelPromptQueryText_Click(object sender, EventArgs e)
		{
			labelPromptQueryText.Visible = false;
			queryText.Focus();
		}
	}
}
