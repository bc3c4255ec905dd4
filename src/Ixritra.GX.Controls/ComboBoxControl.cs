using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using System.Windows.Forms;

using GeoEngine.Core.GXNet;
using Ixritra.GX.Controls.Helpers;

namespace Ixritra.GX.Controls
{
    /// <summary>
    ///     Combo box control. Can be supplied a list of items. These items appear in the drop down list.
    ///     Additionally, items can be added with the <see cref="AddItem(string,string)"/> and <see cref="AddItem(string,int)"/> methods.
    ///     Items can have both an <c>alias</c> and <c>name</c>. The alias is primarily intended for data,
    ///     while the name is the localized item name that appears in the user interface.
    ///     You can use the <see cref="DataSource" /> property to bind the list of items
    ///     to a collection that implements <see cref="IList" />. A DataSource could include a <see cref="System.Windows.Forms.BindingSource" />.
    ///     The property <see cref="Force" /> sets the control as one that must have only items in the list, or, if false,
    ///     the user can add a new item.
    ///     The property <see cref="DefaultValue" /> sets a value that, by default, will be the item that
    ///     is automatically selected when setting the items list.
    ///     An integer value of -2147483647 passed to <see cref="AddItem(string,int)"/> adds the item with an empty value.
    /// </summary>
    [ToolboxItem(true)]
    [ToolboxBitmap(typeof(ComboBoxControl), "ComboBoxControl.bmp")]
    [Designer(typeof(Ixritra.GX.Controls.Design.DesignContainerControlDesigner))]
    [TranslationAttribute("core", "GX/Controls")]
    public class ComboBoxControl : BaseControl, IRequiredControl, IDesignContainerControl, IStringControl, IIniParameterControl
    {
        // LINSEL_HANDLE, if not NULL, has priority over the data being worked with
        private CLST m_hLST;
        /// <summary>
        /// Holds ListItemEnum values as ints; the NameOrAlias setter stores only Name or Alias.
        /// </summary>
        private int m_iItemType;
        private bool m_bRequired;
        protected BetterComboBox m_cmbList;

        /// <summary>
        ///     Constructor.
        /// </summary>
        public ComboBoxControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Visual control initialization, automatic generated configuration. Method is not available for update via code editor, only through "Designer" window.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof(ComboBoxControl));
            this.m_cmbList = new Ixritra.GX.Controls.BetterComboBox();
            this.SuspendLayout();
            // 
            // m_cmbList
            // 
            this.m_cmbList.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.m_cmbList.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            componentResourceManager.ApplyResources(this.m_cmbList, "m_cmbList");
            this.m_cmbList.FormattingEnabled = true;
            this.m_cmbList.Name = "m_cmbList";
            this.m_cmbList.SelectionChangeCommitted += new System.EventHandler(this.m_cmbList_SelectionChangeCommitted);
            this.m_cmbList.SelectedValueChanged += new System.EventHandler(this.m_cmbList_SelectedValueChanged);
            this.m_cmbList.TextChanged += new System.EventHandler(this.m_cmbList_TextChanged);
            // 
            // ComboBoxControl
            // 
            this.Controls.Add(this.m_cmbList);
            componentResourceManager.ApplyResources(this, "$this");
            this.Name = "ComboBoxControl";
            this.ResumeLayout(false);
        }
        #endregion

        /// <summary>
        /// The new keyword is absent, so these events hide any inherited members of the same name;
        /// handlers attached through the base type will not see them.
        /// </summary>
        public event EventHandler SelectedValueChanged;

        private void m_cmbList_SelectedValueChanged(object sender, EventArgs e)
        {
            // The sender passed on is the inner combo box, not this control; TextChanged below
            // passes this control instead.
            if (this.SelectedValueChanged != null)
                this.SelectedValueChanged(sender, e);
        }

        public event EventHandler SelectionChangeCommitted;

        private void m_cmbList_SelectionChangeCommitted(object sender, EventArgs e)
        {
            if (this.SelectionChangeCommitted != null)
                this.SelectionChangeCommitted(sender, e);
        }

        public event EventHandler TextChanged;

        private void m_cmbList_TextChanged(object o, EventArgs e)
        {
            if (this.TextChanged != null)
                TextChanged(this, e);
        }

        public event EventHandler RequiredChanged;

        /// <summary>
        /// Gets or sets the data source for this <see cref="ComboBoxControl"/>.
        /// </summary>
        /// <value>
        /// An <see cref="object"/> that implements the <see cref="IList" /> interface,
        /// or null. The default is null.
        /// </value>
        /// <remarks>
        /// When you set this property to an object that implements <see cref="IList"/>,
        /// the properties of that object are exposed as items in this <see cref="ComboBoxControl"/>.
        /// If the object implements <see cref="IListSource"/>, then the properties of the IList
        /// returned by the <see cref="IListSource.GetList"/> method are used instead.
        /// You can also set the DataSource property to another object for custom data binding scenarios.
        /// </remarks>
        [AttributeProvider(typeof(IListSource))]
        [DefaultValue("")]
        [Browsable(true)]
        [Category("GX_Parameters")]
        [Description("Data source used for the collection of items.")]
        [RefreshProperties(RefreshProperties.Repaint)]
        public object DataSource
        {
            get
            {
                return this.m_cmbList.DataSource;
            }
            set
            {
                this.m_cmbList.DataSource = value;
            }
        }

        /// <summary>
        /// Gets the items of combo box control.
        /// </summary>
        [MergableProperty(false)]
        [Browsable(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Editor("System.Windows.Forms.Design.ListControlStringCollectionEditor, System.Design, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a", typeof(UITypeEditor))]
        [Category("GX_Parameters")]
        [Description("Collection of items")]
        [Localizable(true)]
        // Note: Cannot write to this property as ComboBox.ObjectCollection does not have a public constructor other as default (no parameters).
        public ComboBox.ObjectCollection Items
        {
            get
            {
                return this.m_cmbList.Items;
            }
        }

        /// <summary>
        /// Gets or sets the index of the selected item of combo box control, if any.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public int SelectedIndex
        {
            get
            {
                return this.m_cmbList.SelectedIndex;
            }

            set
            {
                this.m_cmbList.SelectedIndex = value;
            }
        }

        /// <summary>
        /// Gets or sets the item of the selected item of combo box control.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public object SelectedItem
        {
            get
            {
                return this.m_cmbList.SelectedItem;
            }

            set
            {
                this.m_cmbList.SelectedItem = value;
            }
        }

        /// <summary>
        ///     Set and retrieve name and alias flag.
        /// </summary>
        [Browsable(true)]
        [Category("GX_Parameters")]
        [Description("Determines whether item name or its alias when trasnferring to and from the INI parameters.")]
        public ListItemEnum NameOrAlias
        {
            get { return (m_iItemType == (int)ListItemEnum.Name ? ListItemEnum.Name : ListItemEnum.Alias); }
            // Any value other than Name is stored as Alias.
            set { m_iItemType = (int)value == (int)ListItemEnum.Name ? (int)ListItemEnum.Name : (int)ListItemEnum.Alias; }
        }

        /// <summary>
        ///     Default value property
        /// </summary>
        /// <remarks>
        ///     This property REQUIRES that all of its listitem values are unique
        /// </remarks>
        [Browsable(false)]
        [Category("GX_Parameters")]
        [Description("Sets the default value. If 'Required' is 'true', then this must be a list value.")]
        public string DefaultValue
        {
            get { return m_strDefault; }
            set { m_strDefault = value; }
        }
        protected string m_strDefault = "";


        /// <summary>
        ///     Flag indicating whether this control is required and may not be left blank.
        /// </summary>
        /// <remarks>
        ///     This property REQUIRES that all of its listitem values are unique
        /// </remarks>
        [Description("If true, then the control may not be left blank.")]
        [DefaultValue(false)]
        [Category("GX_Parameters")]
        [Browsable(true)]
        public bool Required
        {
            get { return m_bRequired; }
            set
            {
                m_bRequired = value;
                if (RequiredChanged != null)
                    RequiredChanged(this, new EventArgs());
            }
        }

        /// <summary>
        ///     Get and set the flag forcing the user to only make selections from the
        ///     drop down items.  If false, the user can enter a value directly into
        ///     the edit box.
        /// </summary>
        [Category("GX_Parameters")]
        [Browsable(true)]
        [Description("If true, then only items in the list may be selected. If false, the user can type a new value into the window.")]
        public bool Force
        {
            // Force maps straight to the drop-down style, so changing one changes the other.
            get { return (this.m_cmbList.DropDownStyle == ComboBoxStyle.DropDownList ? true : false); }
            set
            {
                this.m_cmbList.DropDownStyle = value ?
                    ComboBoxStyle.DropDownList : ComboBoxStyle.DropDown;
            }
        }

        /// <summary>
        /// Gets the number of items in the compbo box.
        /// </summary>
        public int Count
        {
            get
            {
                // While a CLST is loaded it is the source of truth, and its size is returned even
                // if Items was changed later.
                if (m_hLST != null)
                    return m_hLST.iSize();
                return m_cmbList.Items.Count;
            }
        }

        /// <summary>
        ///     Load from a CLST.
        /// </summary>
        /// <param name="hLST">Value list.</param>
        /// <param name="iItemType"><see cref="ListItemEnum" /> indicating if list is "name" or "alias" list.</param>
        /// <remarks>
        ///     This property REQUIRES that all of its listitem values are unique
        /// </remarks>
        public void Init(CLST hLST, int iItemType)
        {
            string item = "";
            // The list is cleared before the item type is checked, so a call with an invalid type
            // still leaves the list empty.
            m_cmbList.Items.Clear();
            if (iItemType != (int)ListItemEnum.Name && iItemType != (int)ListItemEnum.Alias)
                throw new ApplicationException(_("invalid item type"));
            m_iItemType = iItemType;

            // Keep a copy of the list - be careful!
            if (null == m_hLST)
                m_hLST = CLST.Create(128);
            // The caller's list is copied, so later changes to the caller's CLST do not affect
            // this control.
            m_hLST.Copy(hLST);
            for (int i = 0; i < m_hLST.iSize(); i++)
            {
                m_hLST.GtItem(0, i, ref item);
                // Only column 0 is shown, and it is used as both the name and the key of each
                // Item.
                m_cmbList.Items.Add(new Item(item, item));
            }

            // If they provided a default
            if (null != m_strDefault && m_strDefault.Length > 0)
            {
                // We're choosing an alias
                int i = m_hLST.iFindItem((NameOrAlias == ListItemEnum.Name ? 0 : 1), m_strDefault);
                // With an editable box, a default that is not in the list is still accepted as
                // text.
                if (i >= 0 || m_cmbList.DropDownStyle == ComboBoxStyle.DropDown)
                {
                    if (NameOrAlias == ListItemEnum.Name || i < 0)
                        m_cmbList.Text = m_strDefault;
                    else
                    {
                        // The default is in the list here, so its name is looked up and shown.
                        m_hLST.GtItem(0, i, ref item);
                        m_cmbList.Text = item;
                    }
                }
            }

            // Make sure dropdown is right size, no matter what we're going to do
            UpdateDropDownWidth();
        }

        /// <summary>
        ///     Returns the selected list name. If there in no selection the edit
        ///     window content is returned. This will equal the selected item. Applicable
        ///     only for DropDown styles.
        /// </summary>
        public string strGetName()
        {
            return (m_cmbList.Text);
        }

        /// <summary>
        ///     Sets the current Name state. This is a legal name for ComboBox and does not matter what the style is.
        ///     It is recommended that this be used when dealing with DropDown styled boxes.
        /// </summary>
        /// <param name="strName">Current list name.</param>
        public void SetName(string strName)
        {
            m_cmbList.Text = strName;
        }

        /// <summary>
        ///     Returns the selected list value.
        /// </summary>
        public string strGetValue()
        {
            int i;
            // With no match the typed text itself is returned, so free entry in DropDown style
            // passes through unchanged.
            string newName = m_cmbList.Text;

            // Get value given the name. If the value doesn't exist, we'll just
            // return the name.
            if (null != m_hLST)
            {
                i = m_hLST.iFindItem(0, m_cmbList.Text);
                if (i >= 0)
                {
                    string value = "";
                    m_hLST.GtItem(1, i, ref value);
                    // An empty value column falls back to the name.
                    if (value.Length > 0)
                        newName = value;
                }
            }
            else
            {
                int index = m_cmbList.SelectedIndex;

                // Plain strings added through Items or DataSource have no key, so their displayed
                // text is returned as is.
                if (index != -1 && m_cmbList.Items[index].GetType() == typeof(Item))
                {
                    try
                    {
                        newName = ((Item)m_cmbList.Items[index]).Key;
                    }
                    catch
                    {

                    }
                }
            }

            return newName;
        }

        /// <summary>
        ///     Sets the value.
        /// </summary>
        /// <param name="strValue">Current value string.</param>
        /// <remarks>
        ///     Some of the clases that this uses (eg: System.Windows.Forms.ListBox.ObjectCollection)
        ///     REQUIRE that all of their items are UNIQUE or there will be an unhandled exception.
        ///     This is the benefit of the CLST parameter - they are not required to be unique.
        /// </remarks>
        public void SetValue(string strValue)
        {
            if (null != m_hLST)
            {
                // The CLST is searched by alias in column 1, and the matching name in column 0 is
                // displayed.
                int i = m_hLST.iFindItem((int)ListItemEnum.Alias, strValue);
                if (i >= 0)
                {
                    string name = "";
                    m_hLST.GtItem((int)ListItemEnum.Name, i, ref name);
                    m_cmbList.Text = name;
                }
            }

            else
            {
                try
                {
                    int i = -1;

                    // A match on the Item key comes first; only when none matches is a plain
                    // string entry looked for by equality.
                    for (int j = 0; j < m_cmbList.Items.Count; j++)
                    {
                        if (m_cmbList.Items[j].GetType() == typeof(Item))
                        {
                            if (((Item)m_cmbList.Items[j]).Key == strValue)
                            {
                                i = j;
                                break;
                            }
                        }
                    }

                    if (-1 == i)
                        i = m_cmbList.Items.IndexOf(strValue);

                    if (-1 != i)
                        m_cmbList.SelectedIndex = i;
                }
                catch
                {
                    /* this really can't happen */
                }
            }

            // Put edit ctrl window text to name when right valye and not new.
            if (false == Force)
            {
                // In an editable box an unknown value is shown as typed, so it round-trips through
                // strGetValue.
                if (-1 == m_cmbList.SelectedIndex)
                    m_cmbList.Text = strValue;
            }
        }

        /// <summary>
        ///     Drops the dropped list down and positions the list box based on the name passed.
        /// </summary>
        /// <param name="strName">ComboBox list name.</param>
        public void DropDown(string strName)
        {
            if (strName.Length > 0)
                m_cmbList.SelectedItem = strName;

            m_cmbList.DroppedDown = true;
        }

        /// <summary>
        ///     Appends a new entry composed of name and integer value to the list
        /// </summary>
        /// <param name="name">Description for the control's list.</param>
        /// <param name="value">Integer value associated with the name string.</param>
        /// <remarks>
        ///     Some of the clases that this uses (eg: System.Windows.Forms.ListBox.ObjectCollection)
        ///     REQUIRE that all of their items are UNIQUE or there will be an unhandled exception.
        ///     This is the benefit of the CLST parameter - they are not required to be unique.
        /// </remarks>
        public void AddItem(string name, int value)
        {
            string szValue = string.Empty;
            // This sentinel value, -2147483647 (not int.MinValue), means an empty value.
            if (value != -2147483647)
                szValue = Convert.ToString(value);

            AddItem(name, szValue);
        }

        /// <summary>
        ///     Appends a new entry composed of name and string value to the list
        /// </summary>
        /// <param name="name">Description for the control's list.</param>
        /// <param name="value">String value one can use to relate to the name string.</param>
        /// <remarks>
        ///     Some of the clases that this uses (eg: System.Windows.Forms.ListBox.ObjectCollection)
        ///     REQUIRE that all of their items are UNIQUE or there will be an unhandled exception.
        ///     This is the benefit of the CLST parameter - they are not required to be unique.
        /// </remarks>
        public void AddItem(string name, string value)
        {
            // Items are added to the combo box only, never to the CLST, so Count and lookups
            // ignore them while a CLST is loaded.
            this.Items.Add(new Item(name, value));

            // Handle a default value
            if (0 == m_cmbList.Text.Length)
            {
                if (NameOrAlias == ListItemEnum.Name)
                {
                    // Matching ignores case, unlike the exact key comparison in SetValue.
                    if (name.Equals(DefaultValue, StringComparison.InvariantCultureIgnoreCase))
                        m_cmbList.Text = name;
                }

                else if (value.Equals(DefaultValue, StringComparison.InvariantCultureIgnoreCase))
                    m_cmbList.Text = name;
            }
        }

        /// <summary>
        ///     Appends a new entry composed of name and value to the list
        /// </summary>
        /// <param name="name">Description for the control's list.</param>
        /// <remarks>
        ///     Some of the clases that this uses (eg: System.Windows.Forms.ListBox.ObjectCollection)
        ///     REQUIRE that all of their items are UNIQUE or there will be an unhandled exception.
        ///     This is the benefit of the CLST parameter - they are not required to be unique.
        /// </remarks>
        public void AddItem(string name)
        {
            AddItem(name, name);
        }

        /// <summary>
        ///     Get the list of names for all items in the ComboBox.
        /// </summary>
        /// <returns>List of all item names.</returns>
        public List<string> GetNames()
        {
            List<string> s = new List<string>();
            foreach (Object o in m_cmbList.Items)
                s.Add(m_cmbList.GetItemText(o));

            return s;
        }

        /// <summary>
        ///     Test if the control has a valid value.
        /// </summary>
        /// <param name="strError">Error message if failed.</param>
        /// <returns>true if value, false if failed.</returns>
        internal override bool bIsValid(ref string strError)
        {
            strError = "";
            // An empty text fails only when Required is set; other checks are left to the base
            // class.
            if (m_bRequired && 0 == m_cmbList.Text.Length)
            {
                strError = _("A list box item is required");
                return (false);
            }
            return (base.bIsValid(ref strError));

        }

        /// <summary>
        /// Current value based on NameOrAlias setting.
        /// </summary>
        public string CurrentValue()
        {
            // Name mode reads the displayed text; Alias mode maps it back to its stored value.
            if (ListItemEnum.Name == this.NameOrAlias)
                return (this.strGetName());

            return (this.strGetValue());
        }

        /// <summary>
        /// Set current value based on NameOrAlias setting.
        /// </summary>
        public void SetCurrentValue(string newValue)
        {
            if (ListItemEnum.Name == this.NameOrAlias)
                this.SetName(newValue);
            else
                this.SetValue(newValue);
        }

        /// <summary>
        /// Ensure that our list is wide enough to appear in it's entirety,
        /// without truncation of item strings
        /// </summary>
        public void UpdateDropDownWidth()
        {
            this.m_cmbList.UpdateDropDownWidth();
        }

        /// <summary>
        /// Returns control used for message snap.
        /// </summary>
        public System.Windows.Forms.Control SnapControl
        {
            get
            {
                return this.m_cmbList;
            }
        }

        string IIniParameterControl.Name
        {
            get
            {
                return this.Name;
            }

            set
            {
                this.Name = value;
            }
        }
    }
}
