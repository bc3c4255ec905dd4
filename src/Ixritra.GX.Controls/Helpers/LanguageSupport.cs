using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Resources;
using System.Windows.Forms;
using System.Reflection;
using Ixritra.GX.Controls;

namespace Ixritra.GX.Controls.Helpers
{
    /// <summary>
    /// Provide base ability for UC with translation
    /// </summary>
    public class TranslateClass
    {
        /// <summary>
        /// Translate String (Return default string if not found)
        /// </summary>
        protected string _(string stringToBeTranslated)
        {
            // GetType returns the runtime type, so a derived class is passed as itself, not as
            // TranslateClass.
            return LanguageUtil.Translate(stringToBeTranslated, this.GetType());
        }

        /// <summary>
        /// Translate But do not store string 
        /// </summary>
        protected static string _n(string stringToBeTranslated)
        {
            // The text is returned unchanged and no lookup is made.
            return stringToBeTranslated ;
        }

    }

    /// <summary>
    /// Provide property information
    ///     Name,
    ///     PropertyType,
    ///     and custom attributes,
    ///     and lets you discover its attributes and provides access to property metadata.
    /// </summary>
    [Translation("core", "GX/Controls")]
    public class ControlProperty : TranslateClass
    {
        private PropertyInfo propertyInfo;

        /// <summary>
        /// Constructor
        /// </summary>
        public ControlProperty(PropertyInfo propertyInfo)
        {
            this.propertyInfo = propertyInfo;
        }

        /// <summary>
        /// Get property type
        /// </summary>
        public bool IsStringType
        {
            get
            {
                // Exact type equality, so a property declared as a derived type returns false. The
                // same holds for the checks below.
                return propertyInfo.PropertyType.Equals(typeof(String));
            }
        }

        /// <summary>
        /// Get property type
        /// </summary>
        public bool IsComboBoxObjectCollectionType
        {
            get
            {
                return propertyInfo.PropertyType.Equals(typeof(ComboBox.ObjectCollection));
            }
        }

       
        /// <summary>
        /// Get property type
        /// </summary>
        public bool IsContextMenuStrip
        {
            get
            {
                return propertyInfo.PropertyType.Equals(typeof(ContextMenuStrip));
            }
        }

        /// <summary>
        /// Get property type
        /// </summary>
        public bool IsListBoxObjectCollectionType
        {
            get
            {
                return propertyInfo.PropertyType.Equals(typeof(ListBox.ObjectCollection));
            }
        }

        /// <summary>
        /// Get property type
        /// </summary>
        public bool IsColumnHeaderCollectionType
        {
            get
            {
                return propertyInfo.PropertyType.Equals(typeof(ListView.ColumnHeaderCollection));
            }
        }

        /// <summary>
        /// Is custom property
        /// </summary>
        public bool IsIxritraCustom
        {
            get
            {
                // Passing false means attributes declared only on an overridden base property are
                // not seen.
                foreach (Attribute attr in propertyInfo.GetCustomAttributes(typeof(CategoryAttribute), false))
                {
                    CategoryAttribute CategoryAttr = (CategoryAttribute)attr;

                    // The comparison is ordinal and case-sensitive, so "gx_parameters" does not
                    // match.
                    if (CategoryAttr.Category.Equals("GX_Parameters"))
                    {
                        return true;
                    }
                }
                return false;
            }
        }

        /// <summary>
        /// Is localizable
        /// </summary>
        bool IsLocalizable
        {
            get
            {
                // A property marked Localizable(false) returns false, the same as one with no
                // attribute.
                foreach (Attribute attr in propertyInfo.GetCustomAttributes(typeof(LocalizableAttribute), false))
                {
                    LocalizableAttribute LocalizableAttr = (LocalizableAttribute)attr;

                    if (LocalizableAttr.IsLocalizable)
                    {
                        return true;
                    }
                }
                return false;
            }
        }

    }
}
