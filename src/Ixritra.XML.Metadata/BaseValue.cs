using System;
using System.Xml;
using Ixritra.Engine.Core.SWIG;
using Ixritra.XML.Metadata.Mapping;
using System.IO;
using System.Collections.Generic;
using System.Globalization;

namespace Ixritra.XML.Metadata
{
    /// <summary>
    /// Abstract base class for values (e.g. mapping value or xpath value)
    /// </summary>
    public abstract class BaseValue : IDisposable
    {
        /// <summary>
        /// True if there is an erro in any of the contructors.
        /// </summary>
        protected bool m_bError;
        /// <summary>
        /// True if this ia valid value object (all needed paramters have been parsed in the ctors).
        /// </summary>
        /// <returns></returns>
        public abstract bool Valid();
        /// <summary>
        /// Static parse function. Will take a mapping object (describing an entry) and an Xml node (the node corresponding to this mapping (using the XPath).
        /// </summary>
        /// <param name="oMapping">The mapping object describing the entry.</param>
        /// <param name="oNode">The XML node corresponding to that entry.</param>
        /// <returns>A BaseValue object containing the value of that XmlNode corresponding to the Mapping object.</returns>
        public static BaseValue Parse(BaseMapping oMapping, XmlNode oNode)
        {
            // An unrecognised mapping type leaves oRet null, so Parse returns null.
            BaseValue oRet = null;
            // IndexValueMapping is tested before ValueMapping, so it takes precedence if a mapping
            // matches both.
            if (oMapping is IndexValueMapping)
            {
                oRet = new IndexValue(oNode);
            }
            else if (oMapping is ValueMapping)
            {
                oRet = new Value(oNode);
            }
            else if (oMapping is ProjectionMapping || oMapping is ProjectionXMLMapping)
            {
                oRet = new ProjectionValue(oNode);
            }
            // Only constructor errors are filtered out here. Valid is not called, so a returned
            // value may still have empty fields.
            if (oRet == null || oRet.m_bError)
                return null;
            return oRet;
        }
        /// <summary>
        /// Disposing this object.
        /// </summary>
        public virtual void Dispose()
        {

        }
    }

    /// <summary>
    /// Value string. Wraps one string.
    /// </summary>
    public class Value : BaseValue, IDisposable
    {
        /// <summary>
        /// String of text value.
        /// </summary>
        protected string m_strValue;
        /// <summary>
        /// Text value
        /// </summary>
        public string Text
        {
            get
            {
                return m_strValue;
            }
        }
            
        /// <summary>
        /// Constructor. Takes an XlmNode and create a value from it.
        /// </summary>
        /// <param name="oNode"></param>
        public Value(XmlNode oNode)
            : base()
        {
            m_strValue = oNode.InnerText;
        }
        /// <summary>
        /// True if this ia valid value object (all needed paramters have been parsed in the ctors).
        /// </summary>
        /// <returns>true if valid.</returns>
        public override bool Valid()
        {
            // Empty inner text counts as invalid, the same as no text.
            if (String.IsNullOrEmpty(m_strValue))
                return false;
            return true;
        }
    }
    /// <summary>
    /// Value string with a valid index (index is important when dealing with listing like keywords, lineNames etc.)
    /// </summary>
    public class IndexValue : Value, IDisposable
    {
        /// <summary>
        /// The index of this value (important when dealing with listing).
        /// </summary>
        protected string m_strIndex;
        /// <summary>
        /// Index of this value.
        /// </summary>
        public string Index
        {
            get
            {
                return m_strIndex;
            }
        }
        /// <summary>
        /// Constructor, take an XmlNode and create a value from that node.
        /// </summary>
        /// <param name="oNode"></param>
        public IndexValue(XmlNode oNode)
            : base(oNode)
        {
            // The index attribute is optional while constructing. Without it Index is null and
            // Valid returns false.
            XmlNode xmlNode = oNode.Attributes.GetNamedItem("index");
            if (xmlNode != null)
                m_strIndex = xmlNode.Value;
        }
        /// <summary>
        /// True if this ia valid value object (all needed paramters have been parsed in the ctors).
        /// </summary>
        /// <returns></returns>
        public override bool Valid()
        {
            // An indexed value needs both non-empty text and a non-empty index.
            if (base.Valid() && !String.IsNullOrEmpty(m_strIndex))
                return true;
            return false;
        }
    }

    /// <summary>
    /// Projection value. The underlying value wraps an IPJ native object.
    /// </summary>
    public class ProjectionValue : BaseValue, IDisposable
    {
        /// <summary>
        /// IPJ wrapped object.
        /// </summary>
        protected IIPJ m_ipIPJ;
        /// <summary>
        /// Minimum X coordinate of this projection.
        /// </summary>
        protected string m_strMinX;
        /// <summary>
        /// Minimum Y coordinate of this projection.
        /// </summary>
        protected string m_strMinY;
        /// <summary>
        /// Maximum X coordinate of this projection.
        /// </summary>
        protected string m_strMaxX;
        /// <summary>
        /// Maximum Y coordinate of this projection.
        /// </summary>
        protected string m_strMaxY;
        /// <summary>
        /// IPJ wrapped object.
        /// </summary>
        public IIPJ IPJ
        {
            get
            {
                return m_ipIPJ;
            }
        }
        /// <summary>
        /// Minimum X coordinate of this projection.
        /// </summary>
        public string MinX
        {
            get
            {
                return m_strMinX;
            }
        }
        /// <summary>
        /// Minimum Y coordinate of this projection.
        /// </summary>
        public string MinY
        {
            get
            {
                return m_strMinY;
            }
        }
        /// <summary>
        /// Maximum X coordinate of this projection.
        /// </summary>
        public string MaxX
        {
            get
            {
                return m_strMaxX;
            }
        }
        /// <summary>
        /// Maximum Y coordinate of this projection.
        /// </summary>
        public string MaxY
        {
            get
            {
                return m_strMaxY;
            }
        }
        /// <summary>
        /// Constructor. Takes an xml node and create a projection from it.
        /// </summary>
        /// <param name="oNode"></param>
        public ProjectionValue(XmlNode oNode)
            : base()
        {
            // The projection element is written to a temporary file because sImportGeoXML takes a
            // file path, not a node. Only the first geo:projection child is used.
            XmlNodeList oProj = oNode.SelectNodes("geo:projection", XMLMetaUtils.CreateNamespaceMgr(oNode.OwnerDocument));
            if (oProj.Count > 0)
            {
                XmlDocument oXmlDoc = new XmlDocument();
                string strTempFile = Path.GetTempFileName();
                XmlNode newNode = oXmlDoc.ImportNode(oProj[0], true);
                oXmlDoc.AppendChild(newNode);
                oXmlDoc.Save(strTempFile);

                m_ipIPJ = IIPJ.ipCreate();
                // A non-zero result from the import marks the value as an error, so Parse discards
                // it. m_ipIPJ stays assigned either way.
                if (m_ipIPJ.sImportGeoXML(strTempFile) != 0)
                    m_bError = true;
                // The temporary file is deleted once the import has finished reading it.
                File.Delete(strTempFile);
            }
            else
                m_bError = true;

            // A 2D extent is preferred, and a 3D extent is used only when no 2D extent exists.
            // Only the first match is read.
            oProj = oNode.SelectNodes("geo:dataextents/geo:extent2d", XMLMetaUtils.CreateNamespaceMgr(oNode.OwnerDocument));
            if (oProj.Count == 0)
                oProj = oNode.SelectNodes("geo:dataextents/geo:extent3d", XMLMetaUtils.CreateNamespaceMgr(oNode.OwnerDocument));
            // With no extent at all, m_bError is not set, but Valid returns false because the four
            // bounds stay null.
            if (oProj.Count > 0)
            {
                // Each of minx, miny, maxx and maxy is required. Any missing attribute marks an
                // error, while the others are still read. Values are kept as the raw attribute
                // strings.
                XmlNode histNode = oProj[0].Attributes.GetNamedItem("minx");
                if (histNode != null)
                    m_strMinX = histNode.Value;
                else
                    m_bError = true;

                histNode = oProj[0].Attributes.GetNamedItem("miny");
                if (histNode != null)
                    m_strMinY = histNode.Value;
                else
                    m_bError = true;

                histNode = oProj[0].Attributes.GetNamedItem("maxx");
                if (histNode != null)
                    m_strMaxX = histNode.Value;
                else
                    m_bError = true;

                histNode = oProj[0].Attributes.GetNamedItem("maxy");
                if (histNode != null)
                    m_strMaxY = histNode.Value;
                else
                    m_bError = true;
            }
        }
        /// <summary>
        /// True if this ia valid value object (all needed paramters have been parsed in the ctors).
        /// </summary>
        /// <returns></returns>
        public override bool Valid()
        {
            // A projection is valid only with a native object and all four bounds present. The
            // bounds are not parsed as numbers here.
            if (m_ipIPJ == null || string.IsNullOrEmpty(m_strMinX) || string.IsNullOrEmpty(m_strMinY) || string.IsNullOrEmpty(m_strMaxX) || string.IsNullOrEmpty(m_strMaxY))
                return false;
            return true;
        }
        /// <summary>
        /// Disposing the object (will destroy the native object).
        /// </summary>
        public override void Dispose()
        {
            // The native IPJ object is destroyed only when one was created. A value whose
            // projection element was missing holds none.
            if (m_ipIPJ != null)
                m_ipIPJ.Destroy();
        }
    }

    /// <summary>
    /// Container class. Wrappes a list of pages (sorted list containing the pages) and a list of values (sorted list containing the values).
    /// </summary>
    public class CopyDataPackage : IDisposable
    {
        /// <summary>
        /// Access the list of value object.
        /// </summary>
        public SortedList<string,BaseValue> Values
        {
            get
            {
                return m_oValues;
            }
        }
        /// <summary>
        /// The list of page.
        /// </summary>
        public IList<string> Pages
        {
            get
            {
                // Only page keys are exposed, in sorted order.
                return m_oPages.Keys;
            }
        }

        /// <summary>
        /// List of value object.
        /// </summary>
        private SortedList<string, BaseValue> m_oValues = new SortedList<string, BaseValue>();
        /// <summary>
        /// List of pages.
        /// </summary>
        private SortedList<string, string> m_oPages = new SortedList<string, string>();

        /// <summary>
        /// Constructor, takes the sorted list for the pages and the sorted list for the values.
        /// </summary>
        /// <param name="oPages">The list of pages.</param>
        /// <param name="oValues">The list of vlaues.</param>
        public CopyDataPackage(SortedList<string, string> oPages, SortedList<string, BaseValue> oValues)
        {
            // The given lists are stored as passed, so later changes by the caller show through
            // Values and Pages.
            m_oPages = oPages;
            m_oValues = oValues;
        }
        /// <summary>
        /// Given an id (page group tag) will return true if it's contained in the pages.
        /// </summary>
        /// <param name="strId">The page group tag.</param>
        /// <returns></returns>
        public bool bContainsPage(string strId)
        {
            // Lookup uses the page list's key comparer.
            return m_oPages.ContainsKey(strId);
        }
        /// <summary>
        /// Disposing this object. Will dispose the underlying native objects (IPJ).
        /// </summary>
        public void Dispose()
        {
            // Only ProjectionValue entries own native objects, so only they are disposed. Other
            // values need no cleanup.
            for (int i = 0; i < m_oValues.Count; ++i)
            {
                if (m_oValues.Values[i] is ProjectionValue)
                    ((ProjectionValue)m_oValues.Values[i]).Dispose();
            }
        }
    }

    /// <summary>
    /// Utilities class helping working with meta data.
    /// </summary>
    public static class XMLMetaUtils
    {
        /// <summary>
        /// Create an XmlNamespaceManager from an XmlDocument. We simply search for the 'xmlns' in the create document and add it to a manager.
        /// We also always add the ixritra namespace (in case it's not found).
        /// </summary>
        /// <param name="doc">An XmlDocument in which you intend to query the namespace.</param>
        /// <returns>An XmlNamespaceManager.</returns>
        public static XmlNamespaceManager CreateNamespaceMgr(XmlDocument doc)
        {
            XmlNamespaceManager mgr = new XmlNamespaceManager(doc.NameTable);

            // Only prefixed declarations on the root element are registered. A default "xmlns"
            // attribute has no prefix and is skipped.
            XmlAttributeCollection col = doc.SelectSingleNode("/*").Attributes;
            foreach (XmlAttribute att in col)
            {
                if (att.Prefix == "xmlns")
                    mgr.AddNamespace(att.LocalName, att.Value);
            }

            // Each fixed prefix is added only when the root element does not already declare it,
            // so the document's own binding wins.
            if (!mgr.HasNamespace("geo"))
                mgr.AddNamespace("geo", "http://www.ixritra.com/schema/geo");
            if (!mgr.HasNamespace("geox"))
                mgr.AddNamespace("geox", "http://www.ixritra.com/schema/iso_geophysics_extension");
            if (!mgr.HasNamespace("gmd"))
                mgr.AddNamespace("gmd", "http://www.isotc211.org/2005/gmd");
            if (!mgr.HasNamespace("gco"))
                mgr.AddNamespace("gco", "http://www.isotc211.org/2005/gco");
            if (!mgr.HasNamespace("gml"))
                mgr.AddNamespace("gml", "http://www.opengis.net/gml");

            return mgr;
        }

        /// <summary>
        /// Get a node, but no creation if the node doesn't exist.
        /// </summary>
        /// <param name="oDoc">The doc containing that node.</param>
        /// <param name="strPath">The xpath to the node.</param>
        /// <returns>The node.</returns>
        public static XmlNode GetNodeButDontCreateIt(XmlDocument oDoc, string strPath)
        {
            if (oDoc == null)
                return null;

            if (oDoc.DocumentElement == null)
                return null;

            if (String.IsNullOrEmpty(strPath))
                return null;

            // The path is trimmed so it is evaluated relative to the document element. For
            // example, "/geo:a/geo:b/" becomes "geo:a/geo:b".
            strPath = strPath.Trim('/');

            XmlNode oNode = null;

            try
            {
                //Starting on the root item
                oNode = oDoc.DocumentElement;

                //Getting the child node with the name in the string passed as parameter
                XmlNodeList oNodeList = oNode.SelectNodes(strPath, XMLMetaUtils.CreateNamespaceMgr(oDoc));

                if (oNodeList.Count == 0)
                    return null;

                // When several nodes match, the first in document order is returned.
                if (oNodeList.Count > 1)
                    oNode = oNodeList[0];
                else
                    oNode = oNodeList[0];
            }
            catch
            {
                // Any XPath or namespace error is reported as null instead of being thrown.
                oNode = null;
            }

            return oNode;
        }

        /// <summary>
        /// Given a document, a xpath, do search but returns null if empty or not found.
        /// </summary>
        /// <param name="oDoc">The doc to search into.</param>
        /// <param name="strPath">The xpath to query.</param>
        /// <param name="throwOnError">A bool, true if we want to throw exception.</param>
        /// <returns>The string returned by the query.</returns>
        public static string QueryXPathReturnsNullIfEmptyOrNotFound(XmlDocument oDoc, string strPath, bool throwOnError)
        {
            if (oDoc == null)
                return null;

            if (oDoc.DocumentElement == null)
                return null;

            string strValue;
            try
            {
                XmlNamespaceManager manager = XMLMetaUtils.CreateNamespaceMgr(oDoc);
                // Evaluate yields a bool, a double, a string or a node iterator, depending on the
                // expression.
                object value = oDoc.CreateNavigator().Evaluate(strPath, manager);
                if (value == null)
                    strValue = null;
                else
                {
                    // A node-set result is rejected, so the caller must wrap the expression, for
                    // example string(geo:a/geo:b).
                    if (value is System.Xml.XPath.XPathNodeIterator)
                    {
                        // we expect 1 or 0 values from the expression (e.g. a single value, not a node or a set of node (NODESET))
                        if (throwOnError)
                            throw new ApplicationException("The expression seems to return a node or node set. This handler can only use expressions that return boolean, number or string. Maybe you want to add: string(<expression>).");
                        else
                            return null;
                    }
                    // The invariant culture keeps numbers culture-independent, for example 2.5
                    // becomes "2.5" rather than "2,5". Booleans become "True" or "False".
                    strValue = Convert.ToString(value, CultureInfo.InvariantCulture);
                }
            }
            catch (Exception e)
            {
                // With throwOnError false, every failure, including an invalid expression, returns
                // null.
                if (throwOnError)
                    throw e;
                else
                    return null;
            }
            // An empty string result is treated the same as not found.
            if (String.IsNullOrEmpty(strValue))
                return null;
            return strValue;
        }

        /// <summary>
        /// Get or create a/some nodes given a document and an xpath expression. XPath expression can references nodes that do not exist yet. In that case, these nodes will be created.
        /// </summary>
        /// <param name="oDoc">The document.</param>
        /// <param name="strPath">The XPath expression.</param>
        /// <returns>The last node created or found from the xpath expression.</returns>
        public static XmlNode GetNodeOrCreateIncludingParentsIfNeeded(XmlDocument oDoc, string strPath)
        {

            // Leading and trailing slashes are removed so that Split yields no empty segments. The
            // path is then walked from the document element rather than the document root.
            strPath = strPath.Trim('/');


            string[] oNodeArray = strPath.Split('/');
            XmlNode oXmlNode = oDoc.DocumentElement;
            XmlNamespaceManager nameSpaceMngr = XMLMetaUtils.CreateNamespaceMgr(oDoc);

            // Tweak to solve the makenode of the geo:qualitycode[@listname='gmlxmlschema'] problem. Look dirty but will work for now since theres no GMD node that are being created which we need the value element since text nodes are not in GMD
            int decStepping = 1;
            // When the last segment is one of these gco value elements (compared
            // case-insensitively), decStepping becomes 2. The last two segments are then always
            // newly created rather than looked up. For "a/b/gco:CharacterString", "a" is found or
            // created, and then a new "b" holding a new "gco:CharacterString" is appended under
            // it.
            if (String.Compare(oNodeArray[oNodeArray.Length - 1], "gco:Decimal", true) == 0 || String.Compare(oNodeArray[oNodeArray.Length - 1], "gco:CharacterString", true) == 0 || String.Compare(oNodeArray[oNodeArray.Length - 1], "gco:Date", true) == 0 || String.Compare(oNodeArray[oNodeArray.Length - 1], "gco:Integer", true) == 0)
                decStepping = 2;

            // The leading segments reuse the first existing match at each level and create an
            // element only when none matches. Each segment is evaluated as an XPath step relative
            // to the node reached so far.
            for (int i = 0; i < oNodeArray.Length - decStepping; i++)
            {
                XmlNodeList oList = oXmlNode.SelectNodes(oNodeArray[i], nameSpaceMngr);
                if (oList.Count == 0)
                    oXmlNode = AddNode(oXmlNode, oNodeArray[i], nameSpaceMngr);
                else if (oList.Count > 1)
                    oXmlNode = oList[0];
                else
                    oXmlNode = oList[0];
            }

            XmlNode oTmp = oXmlNode;
            // The trailing decStepping segments are appended with AddNode every time, even when a
            // matching element already exists. Each call therefore adds new elements at the end of
            // the path.
            for (int i = oNodeArray.Length - decStepping; i < oNodeArray.Length; i++)
            {
                oTmp = AddNode(oXmlNode, oNodeArray[i], nameSpaceMngr);
                oXmlNode = oTmp;
            }
            return oTmp;
        }

        /// <summary>
        /// Given an XmlNode, a string describing a new node and an namespace manager, create the new node.
        /// </summary>
        /// <param name="oNode">M XmlNode to add a new node under.</param>
        /// <param name="strName">The xpath describing the node (namespace:node).</param>
        /// <param name="oNamespaceManager">The namespace manager.</param>
        /// <returns></returns>
        public static XmlNode AddNode(XmlNode oNode, string strName, XmlNamespaceManager oNamespaceManager)
        {
            // The name is split on the colon. No colon gives an element with no namespace, one
            // colon gives a prefixed element, and more than one colon is rejected.
            string[] oNodeNameArray = strName.Split(':');
            XmlNode oTempNode = null;

            // Case Create "Citation" node
            if (oNodeNameArray.Length == 1)
            {
                oTempNode = oNode.OwnerDocument.CreateElement(strName);
                // The new element is always appended as the last child. Existing siblings with the
                // same name are kept.
                oNode.AppendChild(oTempNode);
                oNode = oTempNode;
            }
            //Create "INTLC" Node and co-*. Check if node name 
            else if (oNodeNameArray.Length == 2)
            {
                // The prefix is resolved through the manager. A prefix the manager does not know
                // gives a null URI.
                string strNameSpaceUri = oNamespaceManager.LookupNamespace(oNodeNameArray[0]);
                oTempNode = oNode.OwnerDocument.CreateElement(oNodeNameArray[0], oNodeNameArray[1], strNameSpaceUri);
                oNode.AppendChild(oTempNode);
                oNode = oTempNode;
            }
            else
            {
                throw new ArgumentNullException("Invalid xpath expression");
            }
            return oNode;
        }
    }
}
