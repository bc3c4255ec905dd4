using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Ixritra.GX.Controls.Design;
using GeoEngine.Core.GXNet;
using Ixritra.GX.Controls.ThirdParty;
using Ixritra.GX.Controls.Helpers;

namespace Ixritra.GX.Controls
{
	/// <summary>
	/// Combined text box and a drop-down used to select or edit a value in checked list box
	/// </summary>
	[TranslationAttribute("core", "GX/Controls")]
	[ToolboxItem(true)]
	[Designer(typeof(DesignContainerControlDesigner))]
	[ToolboxBitmap(typeof(ComboBoxControl),"ComboBoxControl.bmp")]
	public partial class CheckedComboBoxControl : BaseControl, IRequiredControl, IDesignContainerControl, IStringControl, IIniParameterControl
	{
		private CLST m_hLST;
		private int m_iItemType;
		protected string m_strDefault = "";
		private bool m_bRequired = false;
		#region Constructors

		/// <summary>Create a GXCombo control</summary>
		public CheckedComboBoxControl()
		{
			InitializeComponent();
		}
		#endregion

		#region Properties

		/// <summary>
		/// Sets whether to initialize the value with the item name or the item value that
		/// has also been specified in the list used to initialise the control.  When used
		/// as parameter control this will also define whether the parameter is translated 
		/// to and from INI values based on the name or the alias value.
		///</summary>
		[Category("GX_Parameters")]
		[Description("Determines whether item name or its alias when trasnferring to and from the INI parameters.")]
		[Browsable(true)]
		public ListItemEnum NameOrAlias
		{
			get
			{ return (m_iItemType == 0 ? ListItemEnum.Name : ListItemEnum.Alias); }

			set
			{ m_iItemType = (ListItemEnum.Name == value ? 0 : 1); }

		}

		/// <summary>
		/// Default value, must be one of the name or alias defined by NameOrAlias.
		/// </summary>
		[Browsable(false)]
		[Category("GX_Parameters")]
		[Description("Sets the default value. If 'Required' is 'true', then this must be a list value.")]
		public string DefaultValue
		{
			get
			{ return m_strDefault; }

			set
			{ m_strDefault = value; }
		}

		public event EventHandler RequiredChanged;

		/// <summary>If true, then this parameter is required, it may not be left blank.  Only works for .INI parameters.</summary>
		[DefaultValue(false)]
		[Description("If true, then the control may not be left blank.")]
		[Browsable(true)]
		[Category("GX_Parameters")]
		public bool Required
		{
			get
			{ return m_bRequired; }

			set
			{
				m_bRequired = value;

				// The event is raised on every assignment, even when the value does not change.
				if (RequiredChanged != null)
					RequiredChanged(this, new EventArgs());
			}
		}

		/// <summary>
		/// Gets the current value of the control.
		/// </summary>
		/// <returns></returns>
		public string CurrentValue()
		{
			// The text holds the checked item names joined by ValueSeparator, for example "A, B"
			// when A and B are ticked.
			return checkedComboBox.Text;
		}

		/// <summary>
		/// Sets the current value of the control.
		/// </summary>
		/// <param name="newValue">The separated list of item names to check.</param>
		public void SetCurrentValue(string newValue)
		{
			// Only the non-space characters of the separator are used to split, so ", " splits on
			// ',' and each piece is then trimmed to match item text.
			string[] iv = newValue.Split(checkedComboBox.ValueSeparator.Trim().ToCharArray());
			for (var i = 0; i < iv.Length; i++)
				iv[i] = iv[i].Trim();
			for (var i = 0; i < checkedComboBox.Items.Count; i++)
			{
				var item = (string)checkedComboBox.Items[i];
				// Items absent from the text are left as they are; this call only adds checks and
				// never clears existing ones.
				if (iv.Contains(item))
					checkedComboBox.SetItemChecked(i, true);
			}
		}

			/// <summary>Gets the snap control for this control</summary>
			public Control SnapControl
		{
			get
			{ return checkedComboBox; }
		}

		string IIniParameterControl.Name
		{
			get
			{ return this.Name; }

			set
			{ this.Name = value; }
		}

		#endregion

		#region Public and Internal Methods

		/// <summary>Initialize the control to the CLST list.</summary>
		/// <param name="hLST">Initialize with this list.</param>
		/// <param name="iItemType">
		/// 0:  The name portion is initialized with the item name and the control value
		///		will be the item name when using methods like CurrentValue() for initializing
		///		.INI parameters or database fields. 
		/// 1:  The name portion is initialized with the item alias and the control value
		///		will be the item alias when using methods like CurrentValue() for initializing
		///		.INI parameters or database fields. 
		/// </param>
		public void Init(CLST hLST, int iItemType)
		{
			string strItem = "";

			// Items are cleared before validating the item type, so an invalid call still leaves
			// the drop-down empty.
			checkedComboBox.Items.Clear();

			// Only 0 (name) and 1 (alias) are accepted; any other item type throws before the list
			// is touched.
			if (iItemType != 0)
			{
				if (iItemType != 1)
					throw new ApplicationException(TranslateUserControl._n("invalid item type"));
			}

			m_iItemType = iItemType;

			// The list is created once and then overwritten by Copy, so repeated Init calls reuse
			// the same CLST.
			if (m_hLST == null)
				m_hLST = CLST.Create(128);
			m_hLST.Copy(hLST);

			for (int i = 0; i < m_hLST.iSize(); i++)
			{
				// Column 0 is the name column, so the drop-down always shows names even when
				// NameOrAlias is Alias.
				m_hLST.GtItem(0, i, ref strItem);
				checkedComboBox.Items.Add(strItem);
			}

			if (m_strDefault != null && m_strDefault.Length > 0)
			{
				// The default is looked up in the name column or the alias column according to
				// NameOrAlias, 0 for Name and 1 for Alias.
				int iIndex = m_hLST.iFindItem((NameOrAlias == ListItemEnum.Name ? 0 : 1), m_strDefault);
				// An editable DropDown style accepts a default that is not in the list; otherwise
				// the default is applied only when it was found.
				if (iIndex >= 0 || checkedComboBox.DropDownStyle == ComboBoxStyle.DropDown)
				{
					if (NameOrAlias == ListItemEnum.Name || iIndex < 0)
						checkedComboBox.Text = m_strDefault;
					else
					{
						// With Alias, the matching item's name is shown rather than the alias
						// itself.
						m_hLST.GtItem(0, iIndex, ref strItem);
						checkedComboBox.Text = strItem;
					}
				}
			}
		}

		/// <summary>
		/// Overiddes the base classes IsValid. Returns false if the control is required and the
		/// contorls text is empty.  Otherwise, returns the base classes IsValid result.
		/// </summary>
		/// <param name="strError">Set to an error string. Empty string otherwise.</param>
		internal override bool bIsValid(ref string strError)
		{
			// The error is cleared first so a caller never sees a stale message when validation
			// passes.
			strError = "";
			if (m_bRequired)
			{
				// The text is the joined list of checked names, so an empty string means nothing
				// is checked.
				if (checkedComboBox.Text.Length == 0)
				{
					strError = TranslateUserControl._n("A checked list box item is required");
					return false;
				}
			}
			return base.bIsValid(ref strError);
		}

		/// <summary>
		/// Gets whether the item at the given index is checked.
		/// </summary>
		public bool IsItemChecked(int index)
		{
			return checkedComboBox.GetItemChecked(index);
		}

		/// <summary>
		/// Sets whether the item at the given index is checked.
		/// </summary>
		public void SetItemCheck(int index, bool isChecked)
		{
			checkedComboBox.SetItemChecked(index, isChecked);
		}

		/// <summary>Gets the number of items in the list</summary>
		public int Count
		{
			get
			{ return checkedComboBox.Items.Count; }
		}

		/// <summary>Gets the name value for a given item by index.</summary>
		public string ItemName(int index)
		{
			string strName = string.Empty;

			// m_hLST is dereferenced here, so calling this before Init or AppendItem throws before
			// the null check below is reached.
			if (index < 0 || index >= m_hLST.iSize())
				throw new ApplicationException(TranslateUserControl._n("index out of range - CheckComboBoxControl.ItemName(index)"));

			if (m_hLST != null)
				m_hLST.GtItem(0, index, ref strName);
			return strName;
		}

		/// <summary>Gets the value for a given item by index.</summary>
		public string ItemValue(int index)
		{
			string strVal = string.Empty;

			if (index < 0 || index >= m_hLST.iSize())
				throw new ApplicationException(TranslateUserControl._n("index out of range - CheckComboBoxControl.ItemValue(index)"));

			if (m_hLST != null)
				m_hLST.GtItem(1, index, ref strVal);
			return strVal;
		}

		/// <summary>Append an item to the list.</summary>
		/// <param name="name">The name.</param>
		/// <param name="value">The value.</param>
		/// <param name="check">Pass true if the item should be checked.</param>
		public void AppendItem(string name, string value, bool check)
		{
			if (m_hLST == null)
				m_hLST = CLST.Create(128);
			
			m_hLST.AddItem(name, value);
			// The CLST and the drop-down items are appended together so indices stay aligned
			// between them.
			checkedComboBox.Items.Add(name, check);
			int index = checkedComboBox.Items.Count - 1;
			checkedComboBox.SetItemChecked(index, check);
		}

		/// <summary>
		/// Removes an item from the list based on the name
		/// </summary>
		/// <param name="name">The name.</param>
		public void RemoveItem(string name)
		{
			for (int i = 0; i < m_hLST.iSize(); i++)
			{
				// Only the first item whose name matches is removed; the index bound keeps the two
				// lists from being read past the drop-down's end.
				if (m_hLST.iFindItem(0, name) == i && i < checkedComboBox.Items.Count)
				{
					m_hLST.DelItem(i);
					checkedComboBox.Items.RemoveAt(i);
					break;
				}
			}
		}

		/// <summary>
		/// Removes an item from the list based on the index
		/// </summary>
		/// <param name="index">The name.</param>
		public void RemoveItem(int index)
		{
			// Both lists must hold the index, otherwise nothing is removed and no error is raised.
			if (index < checkedComboBox.Items.Count && index < m_hLST.iSize())
			{
				checkedComboBox.Items.RemoveAt(index);
				m_hLST.DelItem(index);
			}
		}
		#endregion
	}
}
