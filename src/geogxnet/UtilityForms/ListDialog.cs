/*
 * Shows a modal list from which the user picks one entry, with a side panel that repeats the
 * chosen entry's name and longer description. The static PickFromList creates a dialog and hands
 * off to PickFromListIntl. That method checks the help string, wraps each display string with its
 * matching description and value in a ListItem, binds the list box to those items and shows the
 * form modally. The selection handler keeps the description panel in step, and a double click
 * closes the dialog as if OK were pressed. The picked ListItem comes back only on OK with a
 * selection, otherwise null.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Ixritra.GX.Controls;
using Ixritra.GX.Controls.Helpers;

namespace Ixritra.GX.UtilityForms
{
    /// <summary>
    /// Creates a list dialog to select one item
    /// </summary>
    /// <remarks>
    /// Your help topic must be in the form "GeoHelpID=GXHelpGroup.GXHelpID"
    /// </remarks>
    [Translation ("core", "GX/Controls")]
    public class ListDialog : BaseForm
    {
        private System.Windows.Forms.ListBox  m_listBox;
        private Ixritra.GX.Controls.ButtonControl  m_butCancel;
        private Ixritra.GX.Controls.ButtonControl  m_butOK;
        /// <summary>
        /// Backing store for the list box's DataSource, filled by PickFromListIntl with one
        /// ListItem per display string, in the same order.
        /// </summary>
        private System.Collections.ArrayList m_List = new ArrayList();
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label m_lblDescriptionTitle;
        private System.Windows.Forms.Label m_lblDescriptionText;
        private System.Windows.Forms.Label m_lblTop;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Protected so callers go through the static PickFromList; the controls must exist before
        /// InitializeForm translates them.
        /// </summary>
        protected ListDialog()
        {
            InitializeComponent();
            InitializeForm();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Control translation and the base initialisation both run between
        /// StartGrowFormDuringTranslation and EndGrowFormDuringTranslation, so keep that pairing
        /// around them.
        /// </summary>
        protected override void InitializeForm()
        {
            StartGrowFormDuringTranslation();
            TranslateControls();
            base.InitializeForm();
            EndGrowFormDuringTranslation();
        }

        #region Windows Form Designer generated code
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ListDialog));
            this.m_listBox = new System.Windows.Forms.ListBox();
            this.m_butCancel = new Ixritra.GX.Controls.ButtonControl();
            this.m_butOK = new Ixritra.GX.Controls.ButtonControl();
            this.m_lblTop = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.m_lblDescriptionText = new System.Windows.Forms.Label();
            this.m_lblDescriptionTitle = new System.Windows.Forms.Label();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.groupBox1.SuspendLayout();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_listBox
            // 
            resources.ApplyResources(this.m_listBox, "m_listBox");
            this.m_listBox.Name = "m_listBox";
            this.m_listBox.DoubleClick += new System.EventHandler(this.m_listBox_DoubleClick);
            this.m_listBox.SelectedValueChanged += new System.EventHandler(this.m_listBox_SelectedValueChanged);
            // 
            // m_butCancel
            // 
            resources.ApplyResources(this.m_butCancel, "m_butCancel");
            this.m_butCancel.BackColor = System.Drawing.SystemColors.Control;
            this.m_butCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_butCancel.MaximumSize = new System.Drawing.Size(1000, 23);
            this.m_butCancel.MinimumSize = new System.Drawing.Size(20, 23);
            this.m_butCancel.Name = "m_butCancel";
            this.m_butCancel.RealMaximumSize = new System.Drawing.Size(1000, 23);
            this.m_butCancel.RealMinimumSize = new System.Drawing.Size(20, 23);
            this.m_butCancel.UseVisualStyleBackColor = true;
            // 
            // m_butOK
            // 
            resources.ApplyResources(this.m_butOK, "m_butOK");
            this.m_butOK.BackColor = System.Drawing.SystemColors.Control;
            this.m_butOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.m_butOK.MaximumSize = new System.Drawing.Size(1000, 23);
            this.m_butOK.MinimumSize = new System.Drawing.Size(20, 23);
            this.m_butOK.Name = "m_butOK";
            this.m_butOK.RealMaximumSize = new System.Drawing.Size(1000, 23);
            this.m_butOK.RealMinimumSize = new System.Drawing.Size(20, 23);
            this.m_butOK.UseVisualStyleBackColor = true;
            // 
            // m_lblTop
            // 
            resources.ApplyResources(this.m_lblTop, "m_lblTop");
            this.m_lblTop.Name = "m_lblTop";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.m_lblDescriptionText);
            this.groupBox1.Controls.Add(this.m_lblDescriptionTitle);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // m_lblDescriptionText
            // 
            resources.ApplyResources(this.m_lblDescriptionText, "m_lblDescriptionText");
            this.m_lblDescriptionText.Name = "m_lblDescriptionText";
            // 
            // m_lblDescriptionTitle
            // 
            resources.ApplyResources(this.m_lblDescriptionTitle, "m_lblDescriptionTitle");
            this.m_lblDescriptionTitle.Name = "m_lblDescriptionTitle";
            // 
            // splitContainer1
            // 
            resources.ApplyResources(this.splitContainer1, "splitContainer1");
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.m_listBox);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.groupBox1);
            // 
            // ListDialog
            // 
            this.AcceptButton = this.m_butOK;
            this.CancelButton = this.m_butCancel;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.m_lblTop);
            this.Controls.Add(this.m_butCancel);
            this.Controls.Add(this.m_butOK);
            this.Name = "ListDialog";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
            this.groupBox1.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
		#endregion

        /// <summary>
        /// Display a list box with a title, top string, a list of 
        /// strings to pick from with associated values and a help topic
        /// </summary>
        /// <param name="strTitle">Title of the dialog</param>
        /// <param name="strTopString">String displayed before the items</param>
        /// <param name="arrListStrings">Array of display strings</param>
        /// <param name="arrDescriptionStrings">Array of longer descriptions for each item</param>
        /// <param name="arrListValues">Array of values associated with each display string</param>
        /// <param name="strHelpOptions">Help link String.  Must be formed in the following manner:
        /// GeoHelpID=GXHelpGroup.GXHelpID</param>
        /// <returns>An object as selected by the user from the list.</returns>
        public static ListItem PickFromList(string strTitle, string strTopString,
            string[] arrListStrings, string[] arrDescriptionStrings, Array arrListValues, 
            string strHelpOptions)
        {
            // Each call gets a fresh dialog, so m_List starts empty and items from earlier calls
            // never mix in.
            ListDialog oDialog = new ListDialog();
            return oDialog.PickFromListIntl(strTitle, strTopString, arrListStrings, arrDescriptionStrings, arrListValues, 
                strHelpOptions);
        }

        /// <summary>
        /// Display a list box with a title, top string, a list of 
        /// strings to pick from with associated values and a help topic
        /// </summary>
        /// <param name="strTitle">Title of the dialog</param>
        /// <param name="strTopString">String displayed before the items</param>
        /// <param name="arrListStrings">Array of display strings</param>
        /// <param name="arrDescriptionStrings">Array of longer descriptions for each item</param>
        /// <param name="arrListValues">Array of values associated with each display string</param>
        /// <param name="strHelpOptions">Help link String.  Must be formed in the following manner:
        /// GeoHelpID=GXHelpGroup.GXHelpID</param>
        /// <returns>The item selected by the user or null if the user has cancelled</returns>
        private ListItem PickFromListIntl(string strTitle, string strTopString,
            string[] arrListStrings, string[] arrDescriptionStrings, Array arrListValues,
            string strHelpOptions)
        {
            Text = strTitle;
            m_lblTop.Text = strTopString;

            // Parse hyper link string
            System.Text.RegularExpressions.Regex helpTopicRegEx = 
                new System.Text.RegularExpressions.Regex(@"GeoHelpID\s*=\s*(?<group>.*)\s*\.\s*(?<topic>.*)\s*");
        
            // The pattern is not anchored and the group capture is greedy, so the group takes
            // everything up to the last dot. "GeoHelpID=GXHelpGroup.GXHelpID" gives group
            // "GXHelpGroup" and topic "GXHelpID", and "GeoHelpID=A.B.C" gives "A.B" and "C",
            // rejoined as "A.B.C". A string lacking "GeoHelpID", "=" and a dot raises
            // ApplicationException before anything is shown.
            if (helpTopicRegEx.IsMatch(strHelpOptions))
            {
                System.Text.RegularExpressions.Match tokens = helpTopicRegEx.Match(strHelpOptions);
                HelpTopicID = String.Format("{0}.{1}", 
                    tokens.Groups["group"].Value.ToString(),
                    tokens.Groups["topic"].Value.ToString());
            }
            else
                throw new ApplicationException(_("Invalid help topic passed to ListDialog.PickFromList\r\nMust be of form \"GeoHelpID=GXHelpGroup.GXHelpID\"."));


            // Descriptions and values are optional but display strings are not; because the help
            // string is checked first, a bad help string is reported even when this array is also
            // null.
            if (arrListStrings == null)
                throw new ArgumentNullException(TranslateForm._n("arrListStrings"), _("Need at least some display strings to use this class"));

            // arrListStrings sets the count, and a non-null arrDescriptionStrings or arrListValues
            // must have at least as many entries or the indexing throws. A null array gives ""
            // descriptions or null values to every item, and an empty arrListStrings yields an
            // empty list.
            for (int i = 0; i < arrListStrings.Length; i++)
            {
                ListItem newItem;
        
                if ((arrDescriptionStrings != null) && (arrListValues != null))
                    newItem = new ListItem(arrListStrings[i], arrDescriptionStrings[i], arrListValues.GetValue(i));
                else if (arrDescriptionStrings != null)
                    newItem = new ListItem(arrListStrings[i], arrDescriptionStrings[i], null);
                else if (arrListValues != null)
                    newItem = new ListItem(arrListStrings[i], "", arrListValues.GetValue(i));
                else
                    newItem = new ListItem(arrListStrings[i], "", null);

                m_List.Add(newItem);
            }

            // ValueMember "Item" binds to ListItem.Item, which returns the item itself, so
            // SelectedValue is the whole ListItem and the casts in this class hold.
            m_listBox.DataSource = m_List;
            m_listBox.DisplayMember = TranslateForm._n("DisplayName");
            m_listBox.ValueMember = TranslateForm._n("Item");


            // Default selection
            m_listBox.SelectedItem = 0;

            // OK comes from the OK button, from Enter through AcceptButton, or from the
            // double-click handler; a cancel, or an OK with nothing selected, returns null.
            if (ShowModalDialog() == DialogResult.OK)
            {
                if (m_listBox.SelectedIndex != -1)
                    return (ListItem)m_listBox.SelectedValue;
            }

            return null;
        }

        private void m_listBox_SelectedValueChanged(object sender, System.EventArgs e)
        {
            // An index of -1 means nothing is selected, and then the labels keep their previous
            // text instead of casting a missing value.
            if (m_listBox.SelectedIndex != -1)
            {
                ListItem newItem = (ListItem)m_listBox.SelectedValue;

                m_lblDescriptionTitle.Text = newItem.DisplayName;
                m_lblDescriptionText.Text = newItem.Description;
            }
        }

        private void m_listBox_DoubleClick(object sender, System.EventArgs e)
        {
            // Ending the modal loop with OK makes PickFromListIntl return the double-clicked item
            // just as if the OK button had been pressed.
            DialogResult = DialogResult.OK;
            Close();
        }

    }

    /// <summary>
    /// Class for storing a list item with a display name and value.  
    /// </summary>
    /// <remarks>In .NET you have to use a set and get function.  Can't use public Items[Name,Value]</remarks>
    [Translation ("core", "GX/Controls")]
    public class ListItem : TranslateClass
    {
        /// <summary>
        /// Value is handed back to the caller beside the display text; it is null whenever no
        /// values array was given.
        /// </summary>
        private object m_oValue;
        private string m_strDisplayName;
        private string m_strDescription;


        public ListItem(string strDisplayName, string strDescription, object oValue)
        {
            m_oValue = oValue;
            m_strDisplayName = strDisplayName;
            m_strDescription = strDescription;
        }

        public object Value
        {
            get
            { 
                return m_oValue;
            }
            set
            {
                m_oValue = value;
            }
        }

        public string Description
        {
            get
            {
                return m_strDescription;
            }
            set
            {
                m_strDescription = value;
            }
        }

        public string DisplayName
        {
            get
            {
                return m_strDisplayName;
            }
            set
            {
                m_strDisplayName = value;
            }
        }

        /// <summary>
        /// Returns the instance itself, so data binding can name "Item" as ValueMember and get the
        /// ListItem back as SelectedValue.
        /// </summary>
        public ListItem Item
        {
            get
            {
                return this;
            }
        }

        /// <summary>
        /// Gives the display name wherever the item is turned into text.
        /// </summary>
        public override string ToString()
        {
            return DisplayName;
        }
    }
}
