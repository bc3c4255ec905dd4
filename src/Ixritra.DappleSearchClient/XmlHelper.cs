/*
 * Typed, validating accessors for XML attributes and child elements, used by all of the parsing
 * code. Every failure throws ArgumentException with a message naming the node and the attribute or
 * child. Those failures are a missing attribute or child, a number that will not parse, or a value
 * outside the given range. The range overloads call the unbounded ones first, so a missing
 * attribute is reported before any range check.
 */
using System;
using System.Globalization;
using System.Xml;

namespace Ixritra.DappleSearchClient
{
    static class XmlHelper
    {
        public static double GetNodeAttributeAsDouble(XmlNode node, string attributeName)
        {
            double output;
            XmlAttribute attribute = node.Attributes[attributeName];

            if (attribute == null)
            {
                throw new ArgumentException(String.Format(CultureInfo.InvariantCulture,
                                                          "'{0}' node missing '{1}' attribute", node.Name, attributeName));
            }

            // NumberStyles.Any with the invariant culture always uses '.' as the decimal separator
            // and also accepts exponents. For example, "1.5e2" parses as 150.
            if (!double.TryParse(attribute.Value, NumberStyles.Any, CultureInfo.InvariantCulture, out output))
            {
                throw new ArgumentException(String.Format(CultureInfo.InvariantCulture,
                                                          "'{0}' node's '{1}' attribute has invalid value", node.Name,
                                                          attributeName));
            }

            return output;
        }

        public static double GetNodeAttributeAsDouble(XmlNode node, string attributeName, double minValue)
        {
            double value = GetNodeAttributeAsDouble(node, attributeName);

            // The minimum is inclusive. With a minimum of 0, "0" passes and "-0.5" throws.
            if (value < minValue)
            {
                throw new ArgumentException(String.Format(CultureInfo.InvariantCulture,
                                                          "'{0}' node's '{1}' attribute has invalid value", node.Name,
                                                          attributeName));
            }

            return value;
        }

        public static string GetNodeAttributeAsString(XmlNode node, string attributeName)
        {
            XmlAttribute attribute = node.Attributes[attributeName];

            if (attribute == null)
            {
                throw new ArgumentException(String.Format(CultureInfo.InvariantCulture,
                                                          "'{0}' node missing '{1}' attribute", node.Name, attributeName));
            }

            // Returned as is, without trimming, so an empty attribute gives an empty string.
            return attribute.Value;
        }

        public static int GetNodeAttributeAsInt(XmlNode node, string attributeName)
        {
            int output;
            XmlAttribute attribute = node.Attributes[attributeName];

            if (attribute == null)
            {
                throw new ArgumentException(String.Format(CultureInfo.InvariantCulture,
                                                          "'{0}' node missing '{1}' attribute", node.Name, attributeName));
            }

            // Uses the default integer style and the current culture. A sign and surrounding
            // whitespace are allowed, but "3.0" and values beyond Int32 fail.
            if (!int.TryParse(attribute.Value, out output))
            {
                throw new ArgumentException(String.Format(CultureInfo.InvariantCulture,
                                                          "'{0}' node's '{1}' attribute has invalid value", node.Name,
                                                          attributeName));
            }

            return output;
        }

        public static int GetNodeAttributeAsInt(XmlNode node, string attributeName, int minValue)
        {
            int value = GetNodeAttributeAsInt(node, attributeName);

            // Inclusive minimum, so a value equal to minValue passes.
            if (value < minValue)
            {
                throw new ArgumentException(String.Format(CultureInfo.InvariantCulture,
                                                          "'{0}' node's '{1}' attribute has invalid value", node.Name,
                                                          attributeName));
            }

            return value;
        }

        public static int GetNodeAttributeAsInt(XmlNode node, string attributeName, int minValue, int maxValue)
        {
            int value = GetNodeAttributeAsInt(node, attributeName);

            // Both bounds are inclusive. For 0..65535, the values 0 and 65535 pass and 65536
            // throws.
            if (value < minValue || value > maxValue)
            {
                throw new ArgumentException(String.Format(CultureInfo.InvariantCulture,
                                                          "'{0}' node's '{1}' attribute has invalid value", node.Name,
                                                          attributeName));
            }

            return value;
        }

        internal static XmlNode GetChildNode(XmlNode parentNode, string childName)
        {
            // The name is used as a relative XPath, so only direct children match. When there are
            // duplicates, the first one in document order is returned.
            XmlNode childNode = parentNode.SelectSingleNode(childName);

            if (childNode == null)
            {
                throw new ArgumentException(String.Format(CultureInfo.InvariantCulture,
                                                          "'{0}' node missing '{1}' node", parentNode.Name, childName));
            }

            return childNode;
        }
    }
}
