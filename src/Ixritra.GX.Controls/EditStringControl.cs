using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.Text.RegularExpressions;
using Ixritra.GX.Controls.Design;
using Ixritra.GX.Controls.Helpers;

namespace Ixritra.GX.Controls
{
	/// <summary>
	/// User control for an edit string control
	/// </summary>
	[Translation("core", "GX/Controls")]
	[ToolboxItem(true)]
	[Designer(typeof(DesignContainerControlDesigner))]
	[ToolboxBitmap(typeof(EditStringControl), "EditStringControl.bmp")]
    public class EditStringControl : BaseEditControl, IStringControl, Ixritra.GX.Controls.IIniParameterControl
	{
		private int m_iMaxCharacters = 32767;
		private string m_Mask = string.Empty;
		private string m_MaskValidationError = string.Empty;

		/// <summary>
		/// Constructor
		/// </summary>
		public EditStringControl() : base()
		{
		}
		/// <summary>
		/// Standard dispose
		/// </summary>
		/// <param name="disposing"></param>
		protected override void Dispose(bool disposing)
		{
			base.Dispose (disposing);
		}

		/// <summary>
		/// Gets or sets the default value of the control.
		/// </summary>
		[Browsable(false)]
		[Category("GX_Parameters")]
		[Description("Sets the default value. If 'Required' is 'true', then this must be a list value.")]
		public string DefaultValue 
		{
			get 
			{
				return m_tbText.Text;
			}
			set 
			{
				this.m_tbText.Text = value;
			}
		}

        /// <summary>
        /// Gets or sets the lines of text in a text box control
        /// </summary>
        [Description("Gets or sets the lines of text in a text box control")]
        [Browsable(false)]
        [MergableProperty(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public string[] Lines
        {
            get 
            { 
                return m_tbText.Lines; 
            }
            set 
            { 
                m_tbText.Lines = value; 
            }
        }

		/// <summary>
		/// Gets or sets a value indicating whether this is a multiline TextBox control.
		/// </summary>
		[Browsable(true)]
		[Category("GX_Parameters")]
        [DefaultValue(false)]
        [Description("Gets or sets a value indicating whether this is a multiline System.Windows.Forms.TextBox control.")]
		public bool Multiline 
		{
			get 
			{ 
				return m_tbText.Multiline; 
			}
			set 
			{ 
				m_tbText.Multiline = value; 
			}
		}

		/// <summary>
		/// Gets or sets a value indicating whether pressing ENTER in a multiline TextBox control creates a new line of text in the control or activates the default button for the form.
		/// </summary>
		[Browsable(true)]
        [DefaultValue(false)]
        [Description("Gets or sets a value indicating whether pressing ENTER in a multiline System.Windows.Forms.TextBox control creates a new line of text in the control or activates the default button for the form.")]
		[Category("GX_Parameters")]
		public bool AcceptsReturn 
		{
			get 
			{ 
				return m_tbText.AcceptsReturn; 
			}
			set 
			{ 
				m_tbText.AcceptsReturn = value;
			}
		}

		/// <summary>
		/// Sets whether the control uses password chararacters
		/// </summary>
		[Description("Sets whether the control uses password chararacters.")]
		[Category("GX_Parameters")]
		[Browsable(false)]
		public bool UsePasswordChars 
		{
			get 
			{
				return m_tbText.UseSystemPasswordChar;
			}
			set 
			{
				m_tbText.UseSystemPasswordChar = value;
			}
		}

		///<inheritdoc />
        [TypeConverter(typeof(Ixritra.GX.Controls.Helpers.GeoInt32Converter))]
		[Browsable(true)]
		[Category("GX_Parameters")]
		[Description("Gets or sets the maximum number of characters allowable in the textbox.")]
		[DefaultValue(32767)]
		public override int MaximumLength 
		{
			get 
			{
				return m_iMaxCharacters;
			}
			set 
			{
				m_iMaxCharacters = value;
			}
		}

		/// <summary>
		/// Gets or sets the input mask to use at run time (regular expression).
		/// </summary>
		[Browsable(true)]
		[Description("Gets or sets the input mask to use at run time -- a regular expression.")]
		[Category("GX_Parameters")]
		[DefaultValue("")]
		public string Mask 
		{
			get 
			{
				return m_Mask;
			}
			set 
			{
				m_Mask = value;
			}
		}

		/// <summary>
		/// Gets or sets the plain-language error message relating to the Mask masked-edit input.
		/// </summary>
		[Browsable(true)]
		[Localizable(true)]
		[Description("Gets or sets the plain-language validation error message to go with the input mask.")]
		[Category("GX_Parameters")]
		[DefaultValue("")]
		public string MaskValidationError 
		{
			get 
			{
				return m_MaskValidationError;
			}
			set 
			{
				m_MaskValidationError = value;
			}
		}

		/// <summary>
		/// Sets the contents of the text box
		/// </summary>
		public override string Text
		{
			get
			{
                return strGetValue();
			}
			set
			{
                SetValue(value);
			}
		}

        /// <summary>
        /// Gets the textbox for additional setting.
        /// </summary>
        public System.Windows.Forms.TextBox TextBox
        {
            get
            {
                return m_tbText;
            }
        }


        /// <summary>
        /// Sets the initial or default value of the edit control.
        /// </summary>
        /// <param name="strValue">String.</param>
        public void SetValue(string strValue)
        {
            m_tbText.Text = strValue;
        }

        /// <summary>
        /// Set the initial or default value of the edit control.
        /// </summary>
        /// <returns></returns>
        public string strGetValue()
        {
            return m_tbText.Text;
        }

        internal override bool bIsValid(ref string strError)
        {
            strError = "";
            if (m_bRequired)
            {
                m_tbText.Text = m_tbText.Text.Trim();
                if (m_tbText.Text.Length == 0)
                {
                    strError = _("A value is required.");
                    return false;
                }
            }
            if (this.m_tbText.Text.Length > this.m_iMaxCharacters)
            {
                strError = string.Format( _("The maximum length of this text cannot exceed {0}."), this.m_iMaxCharacters);
                return false;
            }


            if (string.IsNullOrEmpty(m_Mask) == false)
            {
                if (string.IsNullOrEmpty(m_tbText.Text) && !m_bRequired)
                    return true;
                if (Regex.IsMatch(m_tbText.Text, m_Mask))
                    return true;
                if (string.IsNullOrEmpty(m_MaskValidationError) == false)
                    strError = this.m_MaskValidationError;
                else
                    strError = string.Format(_("Input text is not valid use {0} mask."), m_Mask);
                return false;
            }
            return base.bIsValid(ref strError);
        }

        /// <summary>
        /// Returns the current text value of the edit control.
        /// </summary>
        /// <returns></returns>
        public string CurrentValue()
        {
            return this.strGetValue();
        }

        /// <summary>
        /// Sets the current text value of the edit control.
        /// </summary>
        /// <param name="newValue"></param>
        public void SetCurrentValue(string newValue)
        {
            this.SetValue(newValue);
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
