/*
 * Builds a column description from an XML element's name, type, precision, length and nullable
 * attributes. A trailing "identity" on the type sets the identity flag before the rest of the type
 * is parsed into DatabaseTypes. The IsStringType, IsDateTimeType and HasDecimal properties then
 * group that parsed type into families. If precision or length does not parse, the problem is
 * passed to Error.Write and construction still finishes.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using Ixritra.PELNELIA.Client.Library.Error;

namespace Ixritra.Meg.Database
{
    class Column
    {
        public static readonly string XML_TAG = "column";
        public static readonly string XML_ATTR_NAME = "name";
        public static readonly string XML_ATTR_TYPE = "type";
        public static readonly string XML_ATTR_PRECISION = "precision";
        public static readonly string XML_ATTR_LENGTH = "length";
        public static readonly string XML_ATTR_NULLABLE = "nullable";

        private string m_strName;
        private DatabaseTypes m_eType;
        private bool m_bIdentity;
        private bool m_bRequired;
        private int m_iPrecision;
        private int m_iLength;

        public string Name
        {
            get { return m_strName; }
            set { m_strName = value; }
        }

        public DatabaseTypes Type
        {
            get { return m_eType; }
            set { m_eType = value; }
        }

        public bool Identity
        {
            get { return m_bIdentity; }
            set { m_bIdentity = value; }
        }

        public bool Required
        {
            get { return m_bRequired; }
            set { m_bRequired = value; }
        }

        public int Precision
        {
            get { return m_iPrecision; }
            set { m_iPrecision = value; }
        }

        public int Length
        {
            get { return m_iLength; }
            set { m_iLength = value; }
        }

        public bool IsStringType
        {
            get
            {
                // True only for the six character and text types listed; every other type, such as
                // binary, gives false.
                if (m_eType == DatabaseTypes.Char ||
                    m_eType == DatabaseTypes.NChar ||
                    m_eType == DatabaseTypes.NText ||
                    m_eType == DatabaseTypes.NVarChar ||
                    m_eType == DatabaseTypes.Text ||
                    m_eType == DatabaseTypes.VarChar)
                {
                    return true;
                }

                return false;
            }
        }

        public bool IsDateTimeType
        {
            get
            {
                if (m_eType == DatabaseTypes.DateTime ||
                    m_eType == DatabaseTypes.SmallDateTime)
                {
                    return true;
                }

                return false;
            }
        }

        public bool HasDecimal
        {
            get
            {
                // Covers both fixed-point and floating-point types, including the money types;
                // integer types such as int give false.
                if (m_eType == DatabaseTypes.Decimal ||
                    m_eType == DatabaseTypes.Float ||
                    m_eType == DatabaseTypes.Money ||
                    m_eType == DatabaseTypes.Numeric ||
                    m_eType == DatabaseTypes.Real ||
                    m_eType == DatabaseTypes.SmallMoney)
                {
                    return true;
                }

                return false;
            }
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="oColumnNode">Xml node describing the column.</param>
        public Column(XmlNode oColumnNode)
        {
            // Each attribute read here must be present, because GetNamedItem yields null for a
            // missing attribute and reading Value on null throws.
            XmlNode oNode = oColumnNode.Attributes.GetNamedItem(XML_ATTR_NAME);
            m_strName = oNode.Value;

            oNode = oColumnNode.Attributes.GetNamedItem(XML_ATTR_TYPE);
            string strValue = oNode.Value;
            // EndsWith here is case-sensitive, so "int identity" matches and "int IDENTITY" does
            // not. For "int identity", removing the last 8 characters leaves "int ", which Trim
            // turns into "int".
            if (strValue.EndsWith("identity"))
            {
                m_bIdentity = true;
                strValue = strValue.Remove(strValue.Length - 8).Trim();
            }
            // Parsing ignores case, so "nvarchar" and "NVarChar" map to the same value. A name
            // outside DatabaseTypes throws from Enum.Parse.
            m_eType = (DatabaseTypes)Enum.Parse(m_eType.GetType(), strValue, true);

            oNode = oColumnNode.Attributes.GetNamedItem(XML_ATTR_PRECISION);
            // On failure TryParse sets the field to 0, so an invalid precision is reported and
            // stays 0.
            if (!int.TryParse(oNode.Value, out m_iPrecision))
            {
                Error.Write(errorMessages.INVALID_XML_ATTRIBUTE, XML_ATTR_PRECISION, oNode.Value, oColumnNode.OuterXml);
            }

            oNode = oColumnNode.Attributes.GetNamedItem(XML_ATTR_LENGTH);
            if (!int.TryParse(oNode.Value, out m_iLength))
            {
                Error.Write(errorMessages.INVALID_XML_ATTRIBUTE, XML_ATTR_LENGTH, oNode.Value, oColumnNode.OuterXml);
            }

            oNode = oColumnNode.Attributes.GetNamedItem(XML_ATTR_NULLABLE);
            // Only "0", or "false" in any letter case, marks the column required. "1", "true" or
            // any other value leaves Required false.
            if (oNode.Value == "0" || string.Compare(oNode.Value, "false", true) == 0)
            {
                m_bRequired = true;
            }
        }
    }
}
