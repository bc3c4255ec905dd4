/*
 * Turns XML metadata nodes into typed values chosen by the kind of mapping, and groups those
 * values with a set of page keys. Parse builds a Value, IndexValue or ProjectionValue from the
 * node. Each constructor sets m_bError when a required part is missing or fails to import, and
 * Parse then returns null. Valid is a separate, stricter check for empty fields. A ProjectionValue
 * holds an IIPJ object that is released through Dispose, which CopyDataPackage.Dispose calls for
 * each projection value it holds.
 */
using System;
using System.IO;
using System.Xml;
using System.Collections.Generic;

using Ixritra.SWIG.Geolib;
using Ixritra.XML;
using Ixritra.XMLMetadata.Mapping;

namespace Ixritra.XMLMetadata
{
    public abstract class BaseValue : IDisposable
    {
        /// <summary>
        /// Set by derived constructors when a required part of the node is missing or fails to
        /// import; Parse discards any value that has this set.
        /// </summary>
        protected bool m_bError = false;

        public static BaseValue Parse(BaseMapping oMapping, XmlNode oNode)
        {
            BaseValue oResult = null;

            // The tests run in this order, so a mapping that matches more than one type gets the
            // first match; a mapping of any other type leaves oResult null.
            if (oMapping is IndexValueMapping)
                oResult = new IndexValue(oNode);
            else if (oMapping is ValueMapping)
                oResult = new Value(oNode);
            else if (oMapping is ProjectionMapping || oMapping is ProjectionXMLMapping)
                oResult = new ProjectionValue(oNode);

            // Null covers both an unknown mapping type and a node that failed to parse, so callers
            // cannot tell the two apart.
            if (oResult == null || oResult.m_bError)
                return null;

            return oResult;
        }

        public abstract bool Valid();

        public virtual void Dispose()
        { }
    }


    public class Value : BaseValue, IDisposable
    {
        protected string m_strValue;

        /// <summary>
        /// Returns the text for the value
        /// </summary>
        public string Text { get { return m_strValue; } }

        public Value(XmlNode oNode)
        {
            // Takes the combined text of the node and all its descendants; an element with no text
            // gives an empty string, which Valid rejects.
            m_strValue = oNode.InnerText;
        }

        public override bool Valid()
        {
            if (String.IsNullOrEmpty(m_strValue))
                return false;

            return true;
        }
    }


    public class IndexValue : Value, IDisposable
    {
        protected string m_strIndex;

        /// <summary>
        /// Returns the indexed text value
        /// </summary>
        public string Index { get { return m_strIndex; } }

        public IndexValue(XmlNode oNode) : base(oNode)
        {
            // When the "index" attribute is absent, m_strIndex stays null; this is not an error
            // here, but it makes Valid return false.
            XmlNode oIndex = oNode.Attributes.GetNamedItem("index");

            if (oIndex != null)
                m_strIndex = oIndex.Value;
        }

        public override bool Valid()
        {
            if (base.Valid() && !String.IsNullOrEmpty(m_strIndex))
                return true;

            return false;
        }
    }


    public class ProjectionValue : BaseValue, IDisposable
    {
        protected IIPJ m_ipIPJ;

        protected string m_strMinX;

        protected string m_strMinY;

        protected string m_strMaxX;

        protected string m_strMaxY;

        /// <summary>
        /// Gets the iIPJ
        /// </summary>
        public IIPJ IPJ
        {
            get
            {
                return m_ipIPJ;
            }
        }

        /// <summary>
        /// Gets the data extents MinX value
        /// </summary>
        public string MinX
        {
            get
            {
                return m_strMinX;
            }
        }

        /// <summary>
        /// Gets the data extents MinY value
        /// </summary>
        public string MinY
        {
            get
            {
                return m_strMinY;
            }
        }

        /// <summary>
        /// Gets the data extents MaxX value
        /// </summary>
        public string MaxX
        {
            get
            {
                return m_strMaxX;
            }
        }

        /// <summary>
        /// Gets the data extents MaxY value
        /// </summary>
        public string MaxY
        {
            get
            {
                return m_strMaxY;
            }
        }

        /// <summary>
        /// Constructor
        /// </summary>
        public ProjectionValue(XmlNode oNode)
        {
            // Parse GeoXML projection and datatypes
            XmlNodeList oNodes = oNode.SelectNodes("geo:projection", XMLMetaUtils.CreateNamespaceMgr(oNode.OwnerDocument));

            if (oNodes.Count > 0)
            {
                // Copies the first matching projection element as the root of a new document and
                // saves it to a temporary file, because sImportGeoXML takes a file path.
                XmlDocument oDocument = new XmlDocument();
                string strTempXMLFile = Path.GetTempFileName();
                XmlNode oImportedNode = oDocument.ImportNode(oNodes[0], true);

                oDocument.AppendChild(oImportedNode);
                oDocument.Save(strTempXMLFile);

                m_ipIPJ = IIPJ.ipCreate();
                // A nonzero result counts as failure; the created object is kept in m_ipIPJ either
                // way, so Dispose still releases it.
                if (m_ipIPJ.sImportGeoXML(strTempXMLFile) != 0)
                    m_bError = true;

                // The temporary file is removed after the import whether or not the import
                // succeeded.
                File.Delete(strTempXMLFile);
            }
            else
                m_bError = true;

            // read the extents
            oNodes = oNode.SelectNodes("geo:dataextents/geo:extent2d", XMLMetaUtils.CreateNamespaceMgr(oNode.OwnerDocument));
            // A 2D extent is preferred, and the 3D element is read only when no 2D one exists; if
            // neither exists no error is set, but the bounds stay null and Valid returns false.
            if (oNodes.Count == 0)
                oNodes = oNode.SelectNodes("geo:dataextents/geo:extent3d", XMLMetaUtils.CreateNamespaceMgr(oNode.OwnerDocument));

            if (oNodes.Count > 0)
            {
                // Each bound is kept as the attribute's raw string, not parsed as a number; any
                // one missing attribute marks the whole value as failed.
                XmlNode oValueNode = oNodes[0].Attributes.GetNamedItem("minx");
                if (oValueNode != null)
                    m_strMinX = oValueNode.Value;
                else
                    m_bError = true;

                oValueNode = oNodes[0].Attributes.GetNamedItem("miny");
                if (oValueNode != null)
                    m_strMinY = oValueNode.Value;
                else
                    m_bError = true;

                oValueNode = oNodes[0].Attributes.GetNamedItem("maxx");
                if (oValueNode != null)
                    m_strMaxX = oValueNode.Value;
                else
                    m_bError = true;

                oValueNode = oNodes[0].Attributes.GetNamedItem("maxy");
                if (oValueNode != null)
                    m_strMaxY = oValueNode.Value;
                else
                    m_bError = true;
            }
        }

        /// <summary>
        /// Requires the projection object and all four bounds; an attribute present but empty
        /// passes parsing yet fails here.
        /// </summary>
        public override bool Valid()
        {
            if (m_ipIPJ == null ||
                String.IsNullOrEmpty(m_strMinX) ||
                String.IsNullOrEmpty(m_strMinY) ||
                String.IsNullOrEmpty(m_strMaxX) ||
                String.IsNullOrEmpty(m_strMaxY))
            {
                return false;
            }

            return true;
        }

        public override void Dispose()
        {
            if (m_ipIPJ != null)
                m_ipIPJ.Destroy();
        }
    }

    public class CopyDataPackage : IDisposable
    {
        /// <summary>
        /// Gets the Values
        /// </summary>
        public SortedList<string, BaseValue> Values
        {
            get
            {
                return m_oValues;
            }
        }

        /// <summary>
        /// Gets the pages
        /// </summary>
        public IList<string> Pages
        {
            get
            {
                // Only the page keys are exposed, in the list's sorted order; the stored page
                // strings are not reachable through this class.
                return m_oPages.Keys;
            }
        }

        private SortedList<string, BaseValue> m_oValues = new SortedList<string, BaseValue>();

        private SortedList<string, string> m_oPages = new SortedList<string, string>();

        /// <summary>
        /// Constructor
        /// </summary>
        public CopyDataPackage(SortedList<string, string> oPages, SortedList<string, BaseValue> oValues)
        {
            // Keeps references to the caller's lists rather than copies, so later changes by the
            // caller show through Values, Pages and bContainsPage.
            m_oPages = oPages;
            m_oValues = oValues;
        }

        /// <summary>
        /// Check if the source contains this page
        /// </summary>
        public bool bContainsPage(string strId)
        {
            return m_oPages.ContainsKey(strId);
        }

        public void Dispose()
        {
            // Disposes only the ProjectionValue entries, which release their projection object;
            // the base Dispose that the other value types inherit does nothing.
            for (int i = 0; i < m_oValues.Count; i++)
                if (m_oValues.Values[i] is ProjectionValue)
                    ((ProjectionValue)m_oValues.Values[i]).Dispose();
        }
    }
}
