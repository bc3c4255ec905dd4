/*
 * Reads, writes, copies and clears metadata values in an XmlDocument, where each value is found
 * through a BaseMapping looked up by id in a SortedList. Reading first tries the mapping's own
 * XPath; the value bGet then falls back to a legacy unprefixed ixritra section and then to an ISO
 * or FGDC path, chosen by the root element's name. The bSet overloads write the mapping's node and
 * copy the value into the ISO or FGDC path of the same document. Projections are exported by the
 * geolib IIPJ object to a temporary file, loaded back and spliced in, and their extent is
 * reprojected to WGS84 for the ISO or FGDC bounding box. Copy and Paste move a CopyDataPackage of
 * page ids and parsed values between documents, and SetPreviousValues with bGetPreviousValues
 * carry UsePrevious values into another document only where that document lacks them.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Xml;

using Ixritra.SWIG.Geolib;
using Ixritra.XMLMetadata.Mapping;
using Ixritra.XML;

namespace Ixritra.XMLMetadata
{
	/// <summary>
	/// Every member is static and works only on the XmlDocument and mapping list it is passed; no
	/// state is kept between calls.
	/// </summary>
	public class MetaXml
	{

        /// <summary>
        /// The root element's name is compared case-insensitively with this tag and with
        /// FGDC_METADATA_XML_TAG to decide which format-specific paths (ISOXml or FgdcXml) are
        /// read, written or cleared.
        /// </summary>
        public static string ISO_METADATA_XML_TAG = "gmd:MD_Metadata";
        public static string ISO_FO_NAMESPACES = "http://www.w3.org/1999/XSL/Format";
        /// <summary>
        /// Unlike its neighbours, this one holds a prefix=uri pair rather than a bare namespace
        /// URI.
        /// </summary>
        public static string ISO_MAP_NAMESPACES = "map=urn:brgm:mapping";
        public static string ISO_GMD_NAMESPACES = "http://www.isotc211.org/2005/gmd";
        public static string ISO_XSI_NAMESPACES = "http://www.w3.org/2001/XMLSchema-instance";
        public static string ISO_XLINK_NAMESPACES = "http://www.w3.org/1999/xlink";
        public static string ISO_GML_NAMESPACES = "http://www.opengis.net/gml";
        public static string ISO_GTS_NAMESPACES = "http://www.isotc211.org/2005/gts";
        public static string ISO_GMX_NAMESPACES = "http://www.isotc211.org/2005/gmx";
        public static string ISO_GFC_NAMESPACES = "http://www.isotc211.org/2005/gfc";
        public static string ISO_GCO_NAMESPACES = "http://www.isotc211.org/2005/gco";
        public static string FGDC_METADATA_XML_TAG = "metadata";

        /// <summary>
        /// Tests whether the mapping's XPath, evaluated relative to the root with a namespace
        /// manager built for the document, matches any node. With bRequired false any match is
        /// enough; with bRequired true the first match is parsed and must pass Valid. A document
        /// without a root counts as not having the value.
        /// </summary>
        protected static bool bExists(XmlDocument oDoc, BaseMapping oMapping, bool bRequired)
        {
            XmlNode oRoot = oDoc.DocumentElement;

            if (oRoot == null)
                return false;

            XmlNodeList oNodes = oRoot.SelectNodes(oMapping.Xml, XMLMetaUtils.CreateNamespaceMgr(oDoc));

            if (oNodes.Count == 0)
                return false;

            // There can be only one really... the following line is just so that we can insert
            // a breakpoint...
            int nCount = oNodes.Count;

            if (bRequired)
            {
                // The parsed value is disposed right after Valid, so the check keeps no resources;
                // a null parse counts as missing.
                BaseValue oBaseValue = BaseValue.Parse(oMapping, oNodes[0]);

                if (oBaseValue == null)
                {
                    return false;
                }
                else
                {
                    bool bResult = oBaseValue.Valid();

                    oBaseValue.Dispose();

                    return bResult;
                }
            }

            return true;
        }

        /// <summary>
        /// Builds a clipboard snapshot: the page ids listed in the document plus a parsed value for
        /// each Copyable mapping whose node is present, keyed by the mapping list's key. Mappings
        /// whose node is absent, or whose parse returns null, are left out rather than stored as
        /// empty. The parsed values go into the package as they are and are not disposed here.
        /// </summary>
        public static CopyDataPackage Copy(XmlDocument oDoc, SortedList<string, BaseMapping> oMappings)
        {
            SortedList<string, string> oPages = new SortedList<string, string>();
            SortedList<string, BaseValue> oMetaDatum = new SortedList<string, BaseValue>();

            GetListOfPages(oDoc, oPages);

            foreach (KeyValuePair<string, BaseMapping> oKeyValuePair in oMappings)
            {
                BaseMapping oMapping = oKeyValuePair.Value;

                if (oMapping.Copyable)
                {
                    // GetNodeButDontCreateIt is used, so reading never adds empty nodes to the
                    // source document.
                    XmlNode oNode = XMLMetaUtils.GetNodeButDontCreateIt(oDoc, oMapping.Xml);

                    if (oNode != null)
                    {
                        BaseValue oValue = BaseValue.Parse(oMapping, oNode);

                        if (oValue != null)
                        {
                            oMetaDatum.Add(oKeyValuePair.Key, oValue);
                        }
                    }
                }
            }

            return new CopyDataPackage(oPages, oMetaDatum);
        }

        /// <summary>
        /// Collects the id attribute of each child of geo:ixritra/geo:pages into the keys of
        /// oPages; the values stay null. Children without an id are skipped. A repeated id makes
        /// SortedList.Add throw.
        /// </summary>
        private static void GetListOfPages(XmlDocument oDoc, SortedList<string, string> oPages)
        {
            XmlNode oNode = XMLMetaUtils.GetNodeButDontCreateIt(oDoc, "geo:ixritra/geo:pages");

            if (oNode != null)
            {
                XmlNodeList oPageElements = oNode.ChildNodes;

                for (int i = 0; i < oPageElements.Count; i++)
                {
                    XmlNode oAttribute = oPageElements[i].Attributes.GetNamedItem("id");

                    if (oAttribute != null)
                    {
                        oPages.Add(oAttribute.Value, null);
                    }
                }
            }
        }

        /// <summary>
        /// Rebuilds the target document's content from a CopyDataPackage. It first parses the
        /// target's own child values on pasted pages, lays the package's values over them, then
        /// empties the root and writes back the pages and every collected value through bSet. The
        /// reading must finish before RemoveAll, since nothing can be read from the target once the
        /// root is cleared.
        /// </summary>
        public static void Paste(XmlDocument oDoc, CopyDataPackage oPackage, SortedList<string, BaseMapping> oMappings)
        {
            // Create a list of new data we collected from the clipboard... we are
            // going to dispose of memory according to the type of BaseValue this is...
            SortedList<string, BaseValue> oNewMetaData = new SortedList<string, BaseValue>();

            // A list of all the projections we parsed to memory... we need to dispose of
            // those as soon as we are done with them...
            List<ProjectionValue> oProjections = new List<ProjectionValue>();

            // Find out which mappings we are pasting in...
            foreach (BaseMapping oMapping in oMappings.Values)
            {
                // Ids are dotted with the page first: "page.field" splits into two tokens, while a
                // root-level id with no dot gives one token and is never carried over from the
                // target document.
                String[] strTokens = oMapping.Id.Split('.');

                // only looking at children right now...
                if (strTokens.Length >= 2)
                {
                    // A child value of the target is kept only when its page is among the pasted
                    // pages and its node exists. Example: the target has "a.title" and the package
                    // pages are {"a","b"}; "a.title" is read here and survives the rewrite unless
                    // the package supplies its own "a.title".
                    if (oPackage.bContainsPage(strTokens[0]) && bExists(oDoc, oMapping, false))
                    {
                        XmlNode oNode = XMLMetaUtils.GetNodeButDontCreateIt(oDoc, oMapping.Xml);

                        if (oNode != null)
                        {
                            BaseValue oBaseValue = BaseValue.Parse(oMapping, oNode);

                            if (oBaseValue != null)
                            {
                                oNewMetaData.Add(oMapping.Id, oBaseValue);

                                // Projections are tracked separately because they hold geolib
                                // objects that must stay alive until bSet below has exported them.
                                if (oBaseValue is ProjectionValue)
                                {
                                    oProjections.Add((ProjectionValue)oBaseValue);
                                }
                            }
                        }
                    }
                }
            }

            // Replace all the mappings we read in with the new value...
            foreach (KeyValuePair<string, BaseValue> oPair in oPackage.Values)
            {
                // This is in case a pasted id isn't supported in this version of ixritra
                //  for case where a dap server is of a lower version than the refinery.
                if (oMappings.ContainsKey(oPair.Key))
                {
                    // Package keys with no mapping here are skipped. A pasted value replaces any
                    // value read from the target for the same id, so the clipboard wins.
                    BaseMapping oMapping = oMappings[oPair.Key];
                    BaseValue oValue = oPair.Value;
                    
                    if (oNewMetaData.ContainsKey(oMapping.Id))
                    {
                        oNewMetaData[oMapping.Id] = oValue;
                    }
                    else
                    {
                        oNewMetaData.Add(oMapping.Id, oValue);
                    }
                }
            }

            //write the new file...

            oDoc.DocumentElement.RemoveAll();
            // The root has just been emptied of children and attributes alike, so anything not in
            // oNewMetaData is gone. The page list is rebuilt from the package before any values
            // are written.
            foreach (string strPage in oPackage.Pages)
            {
                SetPage(oDoc, strPage);
            }

            // Put the new data in...
            foreach (KeyValuePair<string, BaseValue> oPair in oNewMetaData)
            {
                // IndexValue is tested before Value, so an object that is both takes the path that
                // keeps its index. Values of any other type are not written.
                if (oPair.Value is IndexValue)
                {
                    bSet(oDoc, oMappings, oPair.Key, ((IndexValue)oPair.Value).Index, ((IndexValue)oPair.Value).Text);
                }
                else if (oPair.Value is Value)
                {
                    bSet(oDoc, oMappings, oPair.Key, ((Value)oPair.Value).Text);
                }
                else if (oPair.Value is ProjectionValue)
                {
                    // The projection's IPJ must still be alive here; the ProjectionValues read
                    // from the target are disposed only after this loop.
                    bSet(oDoc, oMappings, oPair.Key, ((ProjectionValue)oPair.Value).IPJ, ((ProjectionValue)oPair.Value).MinX, ((ProjectionValue)oPair.Value).MinY, ((ProjectionValue)oPair.Value).MaxX, ((ProjectionValue)oPair.Value).MaxY);
                }
            }

            // dispose of all the memory used by the projections...
            for (int i = 0; i < oProjections.Count; i++)
            {
                // Only projections parsed from the target document are disposed; values that came
                // from the package are not disposed here.
                oProjections[i].Dispose();
            }
        }

        /// <summary>
        /// Builds a new document rooted at "metadata" that holds only the UsePrevious mappings
        /// found in oInputDoc, each written back through bSet. Because that root name matches
        /// FGDC_METADATA_XML_TAG, bSet also fills the FGDC paths in this document, and for
        /// projections also spref and idinfo/spdom. Mappings that are absent or fail to parse are
        /// skipped.
        /// </summary>
        public static XmlDocument SetPreviousValues(XmlDocument oInputDoc, SortedList<string, BaseMapping> oMappings)
        {
            XmlDocument oTempDocument = new XmlDocument();

            XmlElement oRootElement = oTempDocument.CreateElement("metadata");
            
            oTempDocument.AppendChild(oRootElement);

            foreach (KeyValuePair<string, BaseMapping> oPair in oMappings)
            {
                BaseMapping oMapping = oPair.Value;

                if (oMapping.UsePrevious)
                {

                    XmlNode oNode = XMLMetaUtils.GetNodeButDontCreateIt(oInputDoc, oMapping.Xml);

                    if (oNode != null)
                    {
                        BaseValue oValue = BaseValue.Parse(oMapping, oNode);

                        if (oValue != null)
                        {
                            if (oValue is IndexValue)
                            {
                                bSet(oTempDocument, oMappings, oMapping.Id, ((IndexValue)oValue).Index, ((IndexValue)oValue).Text);
                            }
                            else if (oValue is Value)
                            {
                                bSet(oTempDocument, oMappings, oMapping.Id, ((Value)oValue).Text);
                            }
                            else if (oValue is ProjectionValue)
                            {
                                // The projection is disposed right after bSet has exported it;
                                // other value kinds are not disposed here.
                                bSet(oTempDocument, oMappings, oMapping.Id, ((ProjectionValue)oValue).IPJ, ((ProjectionValue)oValue).MinX, ((ProjectionValue)oValue).MinY, ((ProjectionValue)oValue).MaxX, ((ProjectionValue)oValue).MaxY);
                                ((ProjectionValue)oValue).Dispose();
                            }
                        }
                    }
                }
            }

            return oTempDocument;
        }

        /// <summary>
        /// Copies the values from the input metadatafile into the workingdocument.
        /// </summary>
        /// <param name="oPreviousValuesDoc"></param>
        /// <param name="oDoc"></param>
        /// <param name="oMappings"></param>
        /// <returns>Returns true if a value from the previousdoc was set in the workingdoc.</returns>
        public static bool bGetPreviousValues(XmlDocument oPreviousValuesDoc, XmlDocument oDoc, SortedList<string, BaseMapping> oMappings)
        {
            // bChanged turns true as soon as any parsed value is handed to bSet, whether or not
            // bSet itself reports success.
            bool bChanged = false;

            foreach (KeyValuePair<string, BaseMapping> oPair in oMappings)
            {
                BaseMapping oMapping = oPair.Value;

                // Only fills gaps: a UsePrevious mapping whose XPath already matches anything in
                // oDoc, even an invalid value, is left alone, because bExists is called with
                // bRequired false.
                if (oMapping.UsePrevious && bExists(oDoc, oMapping, false) == false)
                {

                    // Only the mapping's own XPath is looked up in oPreviousValuesDoc; the legacy
                    // and ISO/FGDC fallbacks of bGet are not tried.
                    XmlNode oNode = XMLMetaUtils.GetNodeButDontCreateIt(oPreviousValuesDoc, oMapping.Xml);

                    if (oNode != null)
                    {
                        BaseValue oValue = BaseValue.Parse(oMapping, oNode);

                        if (oValue != null)
                        {
                            if (oValue is IndexValue)
                            {
                                bSet(oDoc, oMappings, oMapping.Id, ((IndexValue)oValue).Index, ((IndexValue)oValue).Text);
                                bChanged = true;
                            }
                            else if (oValue is Value)
                            {
                                bSet(oDoc, oMappings, oMapping.Id, ((Value)oValue).Text);
                                bChanged = true;
                            }
                            else if (oValue is ProjectionValue)
                            {
                                bSet(oDoc, oMappings, oMapping.Id, ((ProjectionValue)oValue).IPJ, ((ProjectionValue)oValue).MinX, ((ProjectionValue)oValue).MinY, ((ProjectionValue)oValue).MaxX, ((ProjectionValue)oValue).MaxY);
                                ((ProjectionValue)oValue).Dispose();
                                bChanged = true;
                            }
                        }
                    }
                }
            }

            return bChanged;
        }

        /// <summary>
        /// Returns true only if every id in oRequiredIds whose mapping is marked Required has a
        /// node that parses and passes Valid. An id missing from oMappings makes the indexer throw
        /// KeyNotFoundException. The loop does not stop at a failure, but the result only says
        /// whether any check failed.
        /// </summary>
        public static bool bVerify(XmlDocument oDoc, SortedList<string, BaseMapping> oMappings, IList<string> oRequiredIds)
        {
            bool bResult = true;

            SortedList<string, string> oPages = new SortedList<string, string>();
            GetListOfPages(oDoc, oPages);

            foreach (string strKey in oRequiredIds)
            {
                BaseMapping oMapping = oMappings[strKey];

                if (oMapping.Required)
                {
                    // Page filtering applies only when the document lists pages; with no page
                    // list, every required mapping, child or root, must be present. Example: pages
                    // {"a"} with required ids "a.x" and "b.y" skips "b.y" and checks "a.x".
                    if (oPages.Count > 0)
                    {
                        String[] strTokens = oMapping.Id.Split('.');

                        // Don't consider non root element without parent...
                        if (strTokens.Length >= 2 && oPages.ContainsKey(strTokens[0]) == false)
                            continue;
                    }

                    if (bExists(oDoc, oMapping, true) == false)
                        bResult = false;
                }
            }

            return bResult;
        }

        /// <summary>
        /// Rebuilds a projection element in oDestDocument as geo:projection in the geo schema
        /// namespace. Each attribute whose prefix isn't xmlns is copied by qualified name and
        /// value, then the children through InnerXml. Skipping xmlns-prefixed attributes keeps
        /// namespace declarations from being recreated as ordinary attributes. The result is not
        /// attached to anything; the caller appends it.
        /// </summary>
        public static XmlNode CopyProjection(XmlNode oNode, XmlDocument oDestDocument)
        {
            XmlNode oNewProjection = oDestDocument.CreateElement("geo", "projection", "http://www.ixritra.com/schema/geo");

            int nCount = oNode.Attributes.Count;

            for (int i = 0; i < nCount; i++)
            {
                if (oNode.Attributes[i].Prefix != "xmlns")
                {
                    XmlAttribute oAttr = oDestDocument.CreateAttribute(oNode.Attributes[i].Name);
                    oAttr.Value = oNode.Attributes[i].Value;
                    oNewProjection.Attributes.Append(oAttr);
                }
            }

            // InnerXml is parsed again in the destination document, so the children become new
            // nodes owned by oDestDocument rather than being moved from the source.
            oNewProjection.InnerXml = oNode.InnerXml;

            return oNewProjection;
        }

        /// <summary>
        /// Public wrapper that returns the node at strPath, or null, without creating it.
        /// </summary>
        public static XmlNode oGetNode(XmlDocument oDoc, string strPath)
        {
            return XMLMetaUtils.GetNodeButDontCreateIt(oDoc, strPath);
        }

        /// <summary>
        /// Removes every node this class knows how to write: the legacy "ixritra" section, each
        /// mapping's own path, the format-specific mirror for ISO or FGDC, and finally the pages
        /// list. Does nothing for a null document or a document with no root.
        /// </summary>
        public static void ClearKnownNodes(XmlDocument oDoc, SortedList<string, BaseMapping> oMappings)
        {
            // At most one format flag is set. With neither set, only the mapping paths, the legacy
            // section and the pages list are removed.
            bool bIsISO = false;
            bool bIsFGDC = false;

            if (oDoc == null) return;
            if (oDoc.DocumentElement == null) return;
            
            // Determine if this is the ISO schema
            if (String.Compare(oDoc.DocumentElement.Name, ISO_METADATA_XML_TAG, true) == 0)
                bIsISO = true;

            // Determine if this is the FGDC schema
            else if (String.Compare(oDoc.DocumentElement.Name, FGDC_METADATA_XML_TAG, true) == 0)
                bIsFGDC = true;

            // Relative to the document element, so this removes the legacy unprefixed section, not
            // geo:ixritra.
            RemoveNode(oDoc, "ixritra");

            foreach (BaseMapping oMapping in oMappings.Values)
            {
                // The easy case: we just remove the XML node that corresponds to this gs:-item
                RemoveNode(oDoc, oMapping.Xml);

                // Now test mappings too
                if (bIsISO)
                {
                    // Special case for projection mappings
                    if (oMapping is ProjectionMapping || oMapping is ProjectionXMLMapping)
                    {
                        // ISO keeps projection data in two fixed places, so both are removed
                        // outright, whatever the mapping's ISOXml says; bSetISOProjection writes
                        // them again.
                        RemoveNode(oDoc, "gmd:referenceSystemInfo");
                        RemoveNode(oDoc, "gmd:identificationInfo/gmd:MD_DataIdentification/gmd:extent");
                    }
                    // Above, don't consider general mapping cases where ISOXml is not set
                    else if (String.IsNullOrEmpty(oMapping.ISOXml) == false)
                    {
                        // Common mapping case 
                        if (oMapping is ValueMapping || oMapping is IndexValueMapping)
                        {
                            RemoveNode(oDoc, oMapping.ISOXml);
                        }
                    }
                }
                else if (bIsFGDC)
                {
                    // Special case for projection mappings
                    if (oMapping is ProjectionMapping || oMapping is ProjectionXMLMapping)
                    {
                        // FGDC version of the ISO case: spref and idinfo/spdom are the sections
                        // that bSetFGDCProjection rewrites.
                        RemoveNode(oDoc, "spref");
                        RemoveNode(oDoc, "idinfo/spdom");
                    }
                    // Above, don't consider general mapping cases where FgdcXml is not set
                    else if (String.IsNullOrEmpty(oMapping.FgdcXml) == false)
                    {
                        // Common mapping case 
                        if (oMapping is ValueMapping || oMapping is IndexValueMapping)
                        {
                            RemoveNode(oDoc, oMapping.FgdcXml);
                        }
                    }
                }
            }

            // Removing ISO extra info
            RemoveNode(oDoc, "geo:ixritra/geo:pages");
        }

        /// <summary>
        /// Deletes every node that matches strPath under the root. Leading and trailing slashes are
        /// trimmed, so "/a/b/" and "a/b" are the same relative path; null, empty or all-slash paths
        /// do nothing. Any exception, such as one from an XPath that doesn't parse, is caught and
        /// discarded, which just ends the removal.
        /// </summary>
        private static void RemoveNode(XmlDocument oDoc, string strPath)
        {
            // Validate paramters
            if (oDoc == null) return;
            if (oDoc.DocumentElement == null) return;
            if (strPath == null) return;

            // Trim '/' from start and end
            strPath = strPath.Trim(new char[] { '/' });

            // Check that strPath is not empty
            if (String.IsNullOrEmpty(strPath)) return;

            // Note, don't create nodes
            try
            {
                // Handle the case where XPath ends with an XmlText (Text(), innertext())
                // Remove the string after the last "/"
                if (strPath.EndsWith("gco:Decimal") ||
                    strPath.EndsWith("gco:CharacterString") ||
                    strPath.EndsWith("gco:Date") ||
                    strPath.EndsWith("gco:Integer"))
                {
                    // A path that ends in a gco value element names the holder of the text, so its
                    // last step is dropped and the wrapper element is removed with it. Example:
                    // "gmd:title/gco:CharacterString" becomes "gmd:title". A bare "gco:Date" with
                    // no slash is kept as it is.
                    int nLastSlashRankPosition = strPath.LastIndexOf('/');
                    if (nLastSlashRankPosition > 0)
                    {
                        strPath = strPath.Substring(0, (nLastSlashRankPosition));
                    }
                }

                XmlNode oRoot = oDoc.DocumentElement;
                XmlNodeList oNodes = oRoot.SelectNodes(strPath, XMLMetaUtils.CreateNamespaceMgr(oDoc));
                
                if (oNodes.Count > 0)
                {
                    for (int i = 0; i < oNodes.Count; i++)
                    {
                        XmlNode oCurrentNode = oNodes[i];
                        // A match with no parent can't be detached and is skipped.
                        XmlNode oParent = oCurrentNode.ParentNode;
                        if (oParent != null)
                        {                      
                            oParent.RemoveChild(oCurrentNode);
                        }
                    }
                }
            }
            catch (Exception e)
            {
                String strMessage = e.Message;
            }
        }

        /// <summary>
        /// Reads only the index attribute of an IndexValueMapping, through the mapping's own XPath
        /// with no legacy or ISO/FGDC fallback. Returns false with strIndex empty when the id is
        /// unknown, the mapping is another type, the node is missing or the IndexValue fails Valid.
        /// </summary>
        public static bool bGetIndex(XmlDocument oDoc, SortedList<string, BaseMapping> oMappings, string strId, out String strIndex)
        {
            BaseMapping oMapping = null;
            strIndex = String.Empty;

            if (oMappings.ContainsKey(strId))
                oMapping = oMappings[strId];

            if (oMapping == null || oMapping is IndexValueMapping == false)
            {
                return false;
            }

            XmlNode oNode = XMLMetaUtils.GetNodeButDontCreateIt(oDoc, oMapping.Xml);

            if (oNode == null)
            {
                return false;
            }

            IndexValue oValue = new IndexValue(oNode);

            if (oValue.Valid() == false)
            {
                return false;
            }

            strIndex = oValue.Index;

            return true;
        }

        /// <summary>
        /// Reads a Value or IndexValue mapping. Falls back from the mapping's own path to the
        /// legacy ixritra section and then to the ISO or FGDC path. Returns false and leaves
        /// strValue empty when nothing is found.
        /// </summary>
        public static bool bGet(XmlDocument oDoc, SortedList<string, BaseMapping> oMappings, string strId, out String strValue)
        {
            BaseMapping oMapping = null;
            strValue = string.Empty;

            if (oMappings.ContainsKey(strId))
                oMapping = oMappings[strId];

            if (oMapping == null ||
                    (oMapping is ValueMapping == false && oMapping is IndexValueMapping == false)
            )
            {
                return false;
            }


            XmlNode oNode = XMLMetaUtils.GetNodeButDontCreateIt(oDoc, oMapping.Xml);

            if (oNode == null) // It wasn't specified with gs: namespace... check other namespaces...
            {
                // A document that has a geo:ixritra section but lacks this node really lacks the
                // value, so no fallback is tried.
                if (HasIxritraSection(oDoc))
                    return false;

                // Legacy layout: the id's dots become path steps, e.g. id "page.field" is read
                // from "ixritra/page/field".
                String strNodeToGetXML = "ixritra/" + oMapping.Id.Replace('.', '/');

                oNode = XMLMetaUtils.GetNodeButDontCreateIt(oDoc, strNodeToGetXML);

                if (oNode == null)
                {
                    // Likewise, once the legacy section exists, a node missing from it is final.
                    // ISO/FGDC paths are consulted only for documents that have neither section.
                    if (HasOldIxritraSection(oDoc))
                        return false;

                    // The isoxml and fgdc tags are unique per tag... there should never be more than one...
                    if (oDoc.DocumentElement != null)
                    {
                        // Only the path for the root's format is tried, and only when the mapping
                        // defines one. The value is the node's InnerText, so any markup inside it
                        // is flattened to text.
                        if (String.Compare(oDoc.DocumentElement.Name, ISO_METADATA_XML_TAG, true) == 0 && !String.IsNullOrEmpty(oMapping.ISOXml))
                        {
                            oNode = XMLMetaUtils.GetNodeButDontCreateIt(oDoc, oMapping.ISOXml);
                        }
                        else if (String.Compare(oDoc.DocumentElement.Name, FGDC_METADATA_XML_TAG, true) == 0 && !String.IsNullOrEmpty(oMapping.FgdcXml))
                        {
                            oNode = XMLMetaUtils.GetNodeButDontCreateIt(oDoc, oMapping.FgdcXml);
                        }
                    }

                    if (oNode != null)
                        strValue = oNode.InnerText;

                    if (oNode == null)
                        return false;
                }
                else
                {
                    // try to read extended value...

                    XmlNode oAttr = oNode.Attributes.GetNamedItem("xmlValue");

                    // In the legacy section the value lives in the xmlValue attribute; a node
                    // without that attribute still returns true, with strValue empty.
                    if (oAttr != null)
                    {
                        strValue = oAttr.Value;
                    }
                }
            }
            else
            {
                // Found at the mapping's own path: the node is wrapped in a Value, and a value
                // that fails Valid is reported as absent.
                Value oValue = new Value(oNode);

                if (oValue.Valid() == false)
                {
                    return false;
                }
                else
                    strValue = oValue.Text;
            }

            return true;
        }

        /// <summary>
        /// bGet treats the presence of a geo:ixritra child under the root as proof that no fallback
        /// layout applies.
        /// </summary>
        private static bool HasIxritraSection(XmlDocument oDoc)
        {
            XmlNode oGeoNode = XMLMetaUtils.GetNodeButDontCreateIt(oDoc, "geo:ixritra");

            return oGeoNode != null;
        }

        /// <summary>
        /// Same test for the older, unprefixed ixritra child.
        /// </summary>
        private static bool HasOldIxritraSection(XmlDocument oDoc)
        {
            XmlNode oGeoNode = XMLMetaUtils.GetNodeButDontCreateIt(oDoc, "ixritra");

            return oGeoNode != null;
        }

        /// <summary>
        /// Returns the attribute value, or an empty string while setting bError. bError is only
        /// ever set and never cleared, so one flag collects failures across a series of calls.
        /// </summary>
        private static string GetAttribute(XmlNode oNode, string strAttribute, ref bool bError)
        {
            XmlNode oAttr = oNode.Attributes.GetNamedItem(strAttribute);

            if (oAttr != null)
                return oAttr.Value;
            else
            {
                bError = true;
                return string.Empty;
            }
        }

        /// <summary>
        /// On a missing or unparsable attribute bError is set, and TryParse leaves dResult at 0,
        /// not at the NegativeInfinity it started with. Parsing uses the invariant culture with
        /// NumberStyles.Any, so a comma counts as a thousands separator and "1,5" reads as 15.
        /// </summary>
        private static double GetAttributeAsDouble(XmlNode oNode, string strAttribute, ref bool bError)
        {
            double dResult = double.NegativeInfinity;

            string strValue = GetAttribute(oNode, strAttribute, ref bError);

            if (double.TryParse(strValue, NumberStyles.Any, CultureInfo.InvariantCulture, out dResult) == false)
                bError = true;

            return dResult;
        }

        /// <summary>
        /// Reads a projection mapping into a newly created IIPJ plus four bound strings. The
        /// mapping's own XPath is tried first, then the legacy "ixritra/&lt;id with dots as
        /// slashes&gt;" node; unlike the value bGet, there is no ISO or FGDC fallback. On false,
        /// ipIPJ is null and the bounds are empty. On true, ipIPJ is an object created here and is
        /// not released here.
        /// </summary>
        public static bool bGet(XmlDocument oDoc, SortedList<string, BaseMapping> oMappings, string strId, out IIPJ ipIPJ, out string strMinX, out string strMinY, out string strMaxX, out string strMaxY)
        {
            BaseMapping oMapping = null;
            ipIPJ = null;
            strMinX = string.Empty;
            strMinY = string.Empty;
            strMaxX = string.Empty;
            strMaxY = string.Empty;

            if (oMappings.ContainsKey(strId))
                oMapping = oMappings[strId];

            if (oMapping == null || (oMapping is ProjectionMapping == false && oMapping is ProjectionXMLMapping == false))
            {
                return false;
            }

            XmlNode oNode = XMLMetaUtils.GetNodeButDontCreateIt(oDoc, oMapping.Xml);

            if (oNode == null) // Isn't a gs compliant doc, look for the ixritra section...
            {
                string strPath = "ixritra/" + oMapping.Id.Replace('.', '/');

                oNode = XMLMetaUtils.GetNodeButDontCreateIt(oDoc, strPath);

                if (oNode == null) // Not there either...
                {
                    return false;
                }
                else // Found it in the ixritra section...
                {
                    // Every attribute is read before the check because bError accumulates; any
                    // missing text attribute or unparsable bound rejects the whole node.
                    bool bError = false;
                    string strDatum = GetAttribute(oNode, "datum", ref bError);
                    string strMethod = GetAttribute(oNode, "method", ref bError);
                    string strUnit = GetAttribute(oNode, "unit", ref bError);
                    string strLocalDatum = GetAttribute(oNode, "localDatum", ref bError);
                    double dMinX = GetAttributeAsDouble(oNode, "minX", ref bError);
                    double dMaxX = GetAttributeAsDouble(oNode, "maxX", ref bError);
                    double dMinY = GetAttributeAsDouble(oNode, "minY", ref bError);
                    double dMaxY = GetAttributeAsDouble(oNode, "maxY", ref bError);

                    if (bError == true)
                        return false;

                    ipIPJ = IIPJ.ipCreate();

                    // sSetGXF returns non-zero on failure; the half-built IIPJ is destroyed and
                    // null is handed back.
                    if (ipIPJ.sSetGXF("", strDatum, strMethod, strUnit, strLocalDatum) != 0)
                    {
                        ipIPJ.Destroy();
                        ipIPJ = null;
                        return false;
                    }

                    // Bounds are formatted again in the invariant culture, so legacy text such as
                    // "1e3" comes back as "1000".
                    strMinX = dMinX.ToString(CultureInfo.InvariantCulture);
                    strMinY = dMinY.ToString(CultureInfo.InvariantCulture);
                    strMaxX = dMaxX.ToString(CultureInfo.InvariantCulture);
                    strMaxY = dMaxY.ToString(CultureInfo.InvariantCulture);

                    return true;
                }
            }

            // Current layout: the node is parsed into a ProjectionValue, which is disposed on both
            // paths out of this method.
            ProjectionValue oProjectionValue = new ProjectionValue(oNode);

            if (oProjectionValue.Valid() == false)
            {
                oProjectionValue.Dispose();
                return false;
            }

            ipIPJ = IIPJ.ipCreate();
            // sCopy duplicates the parsed projection into the caller's new object, so it survives
            // the Dispose below.
            ipIPJ.sCopy(oProjectionValue.IPJ);
            strMinX = oProjectionValue.MinX;
            strMinY = oProjectionValue.MinY;
            strMaxX = oProjectionValue.MaxX;
            strMaxY = oProjectionValue.MaxY;

            oProjectionValue.Dispose();
            return true;
        }

        /// <summary>
        /// Sets the id on a geo:page element under geo:ixritra/geo:pages, creating parents as
        /// needed. Appending an attribute whose name is already present replaces that attribute
        /// instead of adding a second one.
        /// </summary>
        public static void SetPage(XmlDocument oDoc, string strPageId)
        {
            XmlNode oPage = XMLMetaUtils.GetNodeOrCreateIncludingParentsIfNeeded(oDoc, "geo:ixritra/geo:pages/geo:page");

            XmlAttribute oIdAttribute = oPage.OwnerDocument.CreateAttribute("id");
            oIdAttribute.Value = strPageId;

            oPage.Attributes.Append(oIdAttribute);
        }

        /// <summary>
        /// Plain value: the same text goes to the mapping's node and, as overrides, to the FGDC and
        /// ISO paths, and no index is written.
        /// </summary>
        public static bool bSet(XmlDocument oDoc, SortedList<string, BaseMapping> oMappings, string strId, string strValue)
        {
            return bSet(oDoc, oMappings, strId, null, strValue, strValue, strValue);
        }

        /// <summary>
        /// Indexed value: as above, but strIndex is also stored as the index attribute.
        /// </summary>
        public static bool bSet(XmlDocument oDoc, SortedList<string, BaseMapping> oMappings, string strId, string strIndex, string strValue)
        {
            return bSet(oDoc, oMappings, strId, strIndex, strValue, strValue, strValue);
        }

        /// <summary>
        /// Lets callers give the FGDC and ISO paths different text from the mapping's own node; an
        /// empty override falls back to strValue.
        /// </summary>
        public static bool bSet(XmlDocument oDoc, SortedList<string, BaseMapping> oMappings, string strId, string strValue, string strFGDCValue, string strISOValue)
        {
            return bSet(oDoc, oMappings, strId, null, strValue, strFGDCValue, strISOValue);
        }

        /// <summary>
        /// Core writer for ValueMapping and IndexValueMapping; other mapping types and unknown ids
        /// return false without touching the document. The mapping's node is created if missing,
        /// even for a blank value, but its text and the format paths change only when the trimmed
        /// value is non-empty. Example: strValue "  Lake  " with strISOValue "lake" on an ISO
        /// document writes "Lake" to the main node and "lake" to the ISOXml node.
        /// </summary>
        public static bool bSet(XmlDocument oDoc, SortedList<string, BaseMapping> oMappings, string strId, string strIndex, string strValue, string strFDGCValue, string strISOValue)
        {
            BaseMapping oMapping = null;

            if (oMappings.ContainsKey(strId))
                oMapping = oMappings[strId];


            if (oMapping == null || (oMapping is IndexValueMapping == false && oMapping is ValueMapping == false))
            {
                return false;
            }

            // Null becomes empty so the Trim below can't throw.
            if (String.IsNullOrEmpty(strValue))
                strValue = string.Empty;

            XmlNode oNode = XMLMetaUtils.GetNodeOrCreateIncludingParentsIfNeeded(oDoc, oMapping.Xml);

            strValue = strValue.Trim();
            if (String.IsNullOrEmpty(strValue) == false)
            {
                // A blank value never reaches this line, so the node's existing text stays
                // unchanged.
                oNode.InnerText = strValue;

                //Set the fgdc to the same value (should be fgdc in curly braces, to be consistent with DAP)
                if (string.Compare(oDoc.DocumentElement.Name, FGDC_METADATA_XML_TAG, true) == 0 && !String.IsNullOrEmpty(oMapping.FgdcXml))
                {
                    // Only the path for the root's format is written. The overrides are not
                    // trimmed, unlike strValue.
                    XmlNode oFGDCNode = XMLMetaUtils.GetNodeOrCreateIncludingParentsIfNeeded(oDoc, oMapping.FgdcXml);

                    if (string.IsNullOrEmpty(strFDGCValue))
                    {
                        oFGDCNode.InnerText = strValue;
                    }
                    else
                    {
                        oFGDCNode.InnerText = strFDGCValue;
                    }
                }

                //Set the iso to the same value
                else if (String.Compare(oDoc.DocumentElement.Name, ISO_METADATA_XML_TAG, true) == 0 && !String.IsNullOrEmpty(oMapping.ISOXml))
                {
                    XmlNode oISONode = XMLMetaUtils.GetNodeOrCreateIncludingParentsIfNeeded(oDoc, oMapping.ISOXml);

                    if (string.IsNullOrEmpty(strISOValue))
                    {
                        oISONode.InnerText = strValue;
                    }
                    else
                    {
                        oISONode.InnerText = strISOValue;
                    }

                    // For code lists the ISO node also gets codeListValue, with the same text as
                    // the ISO node, and codeList from the mapping. Appending an attribute whose
                    // name already exists replaces it, so repeated writes don't pile up
                    // attributes.
                    if (oMapping.IsISOCodeList) // We will have to update the codeListValue appropriately...
                    {
                        XmlAttribute oAttr = oNode.OwnerDocument.CreateAttribute("codeListValue");

                        // If the mapping has overloaded the Value... we will give priority to the mapping values when 
                        // it comes to iso...
                        if (string.IsNullOrEmpty(strISOValue))
                        {
                            oAttr.Value = strValue;
                        }
                        else
                        {
                            oAttr.Value = strISOValue;
                        }

                        oISONode.Attributes.Append(oAttr);

                        oAttr = oNode.OwnerDocument.CreateAttribute("codeList");
                        oAttr.Value = oMapping.ISOCodeList;
                        oISONode.Attributes.Append(oAttr);
                    }
                }
            }

            // The index is written even when the value was blank. All attributes of the main node
            // are removed first, so index ends up as its only attribute.
            if (String.IsNullOrEmpty(strIndex) == false)
            {
                strIndex = strIndex.Trim();
                oNode.Attributes.RemoveAll();

                XmlAttribute oAttr = oNode.OwnerDocument.CreateAttribute("index");
                oAttr.Value = strIndex;
                oNode.Attributes.Append(oAttr);
            }

            return true;
        }

        /// <summary>
        /// Writes a projection and its extent. The mapping node is emptied first, so a null IIPJ or
        /// any empty bound acts as a reset and returns true. Otherwise the steps run in order:
        /// write the projection, parse and check the bounds, write geo:dataextents/geo:extent2d,
        /// then the ISO or FGDC copy. A false return from the bound checks comes after the
        /// projection is written, which leaves a node with a projection but no extent.
        /// </summary>
        public static bool bSet(XmlDocument oDoc, SortedList<string, BaseMapping> oMappings, string strId, IIPJ ipIPJ, string strMinX, string strMinY, string strMaxX, string strMaxY)
        {
            XmlNode oNode;
            BaseMapping oMapping = null;

            if (oMappings.ContainsKey(strId))
                oMapping = oMappings[strId];

            if (oMapping == null || (oMapping is ProjectionMapping == false && oMapping is ProjectionXMLMapping == false))
            {
                return false;
            }

            oNode = XMLMetaUtils.GetNodeOrCreateIncludingParentsIfNeeded(oDoc, oMapping.Xml);

            oNode.RemoveAll();

            if (ipIPJ == null || String.IsNullOrEmpty(strMinX) || String.IsNullOrEmpty(strMinY) || String.IsNullOrEmpty(strMaxX) || String.IsNullOrEmpty(strMaxY))
            {
                return true; // Everything was set to null... just setting we reset it...
            }


            // sExportGeoXML writes to a file path, so the projection goes through a temporary file
            // that is loaded back and then deleted.
            string strTempFileName = Path.GetTempFileName();

            ipIPJ.sExportGeoXML(strTempFileName);

            XmlDocument oTempDoc = new XmlDocument();

            oTempDoc.Load(strTempFileName);

            XmlNode oTempNode = oTempDoc.DocumentElement;

            // Only a root named projection, compared case-insensitively, is used; otherwise the
            // mapping node stays empty and processing goes on with the bounds.
            if (oTempNode != null && String.Compare(oTempNode.Name, "projection", true) == 0)
            {
                XmlNode oNewProj = CopyProjection(oTempNode, oNode.OwnerDocument);

                oNode.AppendChild(oNewProj);
            }

            File.Delete(strTempFileName);

            double dMinX = double.NaN;
            double dMinY = double.NaN;
            double dMaxX = double.NaN;
            double dMaxY = double.NaN;

            bool bValid = true;

            // The bounds are parsed only to check them; the original strings, not formatted
            // numbers, are what get stored.
            bValid = double.TryParse(strMinX, NumberStyles.Any, CultureInfo.InvariantCulture, out dMinX);

            if (bValid)
                bValid = double.TryParse(strMaxX, NumberStyles.Any, CultureInfo.InvariantCulture, out dMaxX);

            if (bValid)
                bValid = double.TryParse(strMinY, NumberStyles.Any, CultureInfo.InvariantCulture, out dMinY);

            if (bValid)
                bValid = double.TryParse(strMaxY, NumberStyles.Any, CultureInfo.InvariantCulture, out dMaxY);

            if (bValid == false)
                return bValid;

            // Inverted ranges are rejected: minX "10" with maxX "5" returns false. Equal values,
            // giving a zero-width box, are accepted.
            if (dMinX > dMaxX || dMinY > dMaxY)
            {
                return false;
            }

            // The extent sits under the mapping node, next to the projection child appended above.
            XmlNode oExtent = XMLMetaUtils.GetNodeOrCreateIncludingParentsIfNeeded(oDoc, oMapping.Xml + "/geo:dataextents/geo:extent2d");

            if (oExtent != null)
            {
                oExtent.RemoveAll();

                XmlAttribute oAttr = oDoc.CreateAttribute("minx");
                oAttr.Value = strMinX;
                oExtent.Attributes.Append(oAttr);

                oAttr = oDoc.CreateAttribute("miny");
                oAttr.Value = strMinY;
                oExtent.Attributes.Append(oAttr);

                oAttr = oDoc.CreateAttribute("maxx");
                oAttr.Value = strMaxX;
                oExtent.Attributes.Append(oAttr);

                oAttr = oDoc.CreateAttribute("maxy");
                oAttr.Value = strMaxY;
                oExtent.Attributes.Append(oAttr);
            }


            // Set the FGDC node...  The FGDC system doesn't know about the projections now, so we
            // need to do something extra here...
            if (string.Compare(oDoc.DocumentElement.Name, FGDC_METADATA_XML_TAG, true) == 0)
            {
                // The return value of the FGDC or ISO writer is ignored; this method still returns
                // true once the geo extent is written.
                bSetFGDCProjection(oDoc, oMapping.FgdcXml, ipIPJ, strMinX, strMinY, strMaxX, strMaxY);
            }
            else if (string.Compare(oDoc.DocumentElement.Name, ISO_METADATA_XML_TAG, true) == 0)
            {
                bSetISOProjection(oDoc, oMapping.ISOXml, ipIPJ, strMinX, strMinY, strMaxX, strMaxY);
            }

            return true;
        }

        /// <summary>
        /// Rewrites the FGDC spatial sections: spref gets the children of the IIPJ's FGDC export,
        /// and idinfo/spdom gets a bounding box reprojected to WGS84. Both sections are emptied
        /// before anything else, so a later failure leaves them empty or partly filled.
        /// </summary>
        protected static bool bSetFGDCProjection(XmlDocument oDoc, string strFGDCMapping, IIPJ ipIPJ, string strMinX, string strMinY, string strMaxX, string strMaxY)
        {
            XmlNode oSPREFNode = XMLMetaUtils.GetNodeOrCreateIncludingParentsIfNeeded(oDoc, "spref");

            if (oSPREFNode == null)
                return false;

            oSPREFNode.RemoveAll();

            XmlNode oSPDOMNode = XMLMetaUtils.GetNodeOrCreateIncludingParentsIfNeeded(oDoc, "idinfo/spdom");

            if (oSPDOMNode == null)
                return false;

            oSPDOMNode.RemoveAll();

            // now let's write the new fgdc projection info...
            string strTempFileName = Path.GetTempFileName();

            ipIPJ.sExportFGDCXML(strTempFileName);

            XmlDocument oTempDoc = new XmlDocument();

            oTempDoc.Load(strTempFileName);

            XmlNode oTempNode = oTempDoc.DocumentElement;

            // Here the root name must be exactly spref, case-sensitive. Children are moved one at
            // a time; each AppendChild detaches FirstChild from the imported copy, which is what
            // lets the loop end.
            if (oTempNode != null &&  oTempNode.Name=="spref")
            {
                XmlNode oNewSPREF = oSPREFNode.OwnerDocument.ImportNode(oTempNode, true);

                while (oNewSPREF.FirstChild != null)
                {
                    oSPREFNode.AppendChild(oNewSPREF.FirstChild);
                }
            }

            File.Delete(strTempFileName);

            double dMinX = double.NaN;
            double dMinY = double.NaN;
            double dMaxX = double.NaN;
            double dMaxY = double.NaN;

            bool bValid = true;

            bValid = double.TryParse(strMinX, NumberStyles.Any, CultureInfo.InvariantCulture, out dMinX);

            if (bValid)
                bValid = double.TryParse(strMaxX, NumberStyles.Any, CultureInfo.InvariantCulture, out dMaxX);

            if (bValid)
                bValid = double.TryParse(strMinY, NumberStyles.Any, CultureInfo.InvariantCulture, out dMinY);

            if (bValid)
                bValid = double.TryParse(strMaxY, NumberStyles.Any, CultureInfo.InvariantCulture, out dMaxY);

            if (bValid == false)
                return bValid;

            IIPJ ipWGS84 = null;
            IPJ_ oTranslator = null;

            try
            {
                // The box is projected from the source IIPJ to WGS84. sProjBoundingRect updates
                // the four doubles in place and returns non-zero on failure. The resulting minX,
                // maxX, minY and maxY become westbc, eastbc, southbc and northbc.
                ipWGS84 = IIPJ.ipCreate();
                ipWGS84.MakeWGS84();

                oTranslator = IPJ_.ipCreate(ipIPJ, ipWGS84);
                if (oTranslator.sProjBoundingRect(ref dMinX, ref dMinY, ref dMaxX, ref dMaxY) != 0)
                    return false;

                XmlElement spdom_bounding = oDoc.CreateElement("bounding");
                oSPDOMNode.AppendChild(spdom_bounding);

                //format for writing out BoundingCoordinates -
                XmlElement wb = oDoc.CreateElement("westbc");
                wb.InnerText = dMinX.ToString(CultureInfo.InvariantCulture);
                spdom_bounding.AppendChild(wb);

                XmlElement eb = oDoc.CreateElement("eastbc");
                eb.InnerText = dMaxX.ToString(CultureInfo.InvariantCulture);
                spdom_bounding.AppendChild(eb);

                XmlElement sb = oDoc.CreateElement("southbc");
                sb.InnerText = dMinY.ToString(CultureInfo.InvariantCulture);
                spdom_bounding.AppendChild(sb);

                XmlElement nb = oDoc.CreateElement("northbc");
                nb.InnerText = dMaxY.ToString(CultureInfo.InvariantCulture);
                spdom_bounding.AppendChild(nb);
            }
            finally
            {
                // The finally block releases the translator and the WGS84 object on every exit,
                // including the early return false inside the try.
                if (oTranslator != null)
                    oTranslator.Destroy();
                if (ipWGS84 != null)
                    ipWGS84.Destroy();
            }

            return true;
        }

        /// <summary>
        /// ISO version of bSetFGDCProjection: gmd:referenceSystemInfo receives the children of the
        /// IIPJ's ISO export, and the data identification's geographicElement gets a WGS84
        /// gmd:EX_GeographicBoundingBox. Both targets are emptied before the export, so a failure
        /// after that point leaves them empty or partly filled.
        /// </summary>
        protected static bool bSetISOProjection(XmlDocument oDoc, string strFGDCMapping, IIPJ ipIPJ, string strMinX, string strMinY, string strMaxX, string strMaxY)
        {
            // Reference System Info: no referenceSystemInfo node exists in the saved file, we need to add it
            // Get the node or create it if needed by nodes from "referenceSystemInfo" root node
            XmlNode referenceSystemInfo = XMLMetaUtils.GetNodeOrCreateIncludingParentsIfNeeded(oDoc, "gmd:referenceSystemInfo");
            if (referenceSystemInfo == null)
            {
                return false;
            }

            // Remove existing child nodes under "referenceSystemInfo
            referenceSystemInfo.RemoveAll();

            // Extent: no extent node exists in the saved file, we need to add it 
            // Get the node or create it if needed by nodes from "gmd:identificationInfo/gmd:MD_DataIdentification/gmd:extent/gmd:EX_Extent/gmd:geographicElement"
            XmlNode extent = XMLMetaUtils.GetNodeOrCreateIncludingParentsIfNeeded(oDoc, "gmd:identificationInfo/gmd:MD_DataIdentification/gmd:extent/gmd:EX_Extent/gmd:geographicElement");
            if (extent == null)
            {
                return false;
            }

            // Remove existing child nodes under "geographicElement"
            extent.RemoveAll();

            // Create and export the projection to gml:CRS
            string strTempFileName = Path.GetTempFileName();
            ipIPJ.sExportISOXML(strTempFileName);
            XmlDocument oTempDoc = new XmlDocument();
            oTempDoc.Load(strTempFileName);
            XmlNode oTempNode = oTempDoc.DocumentElement;
            // The export's root must be exactly gmd:referenceSystemInfo. Only its children are
            // moved, so the existing element in oDoc keeps its place.
            if (oTempNode != null && oTempNode.Name == "gmd:referenceSystemInfo")
            {
                XmlNode oNewReferenceSystemInfo = referenceSystemInfo.OwnerDocument.ImportNode(oTempNode, true);
                while (oNewReferenceSystemInfo.FirstChild != null)
                {
                    referenceSystemInfo.AppendChild(oNewReferenceSystemInfo.FirstChild);
                }
            }

            File.Delete(strTempFileName);
    
            // Parse floating point numbers
            double dMinX = double.NaN, dMinY = double.NaN, dMaxX = double.NaN, dMaxY = double.NaN;
            // All four bounds must parse. They are then passed to the translator by ref and
            // overwritten with WGS84 values.
            bool bValid = double.TryParse(strMinX, NumberStyles.Any, CultureInfo.InvariantCulture, out dMinX);
            if (bValid)
            {
                bValid = double.TryParse(strMaxX, NumberStyles.Any, CultureInfo.InvariantCulture, out dMaxX);
            }

            if (bValid)
            {
                bValid = double.TryParse(strMinY, NumberStyles.Any, CultureInfo.InvariantCulture, out dMinY);
            }

            if (bValid)
            {
                bValid = double.TryParse(strMaxY, NumberStyles.Any, CultureInfo.InvariantCulture, out dMaxY);
            }

            // Return false on floating point conversion error
            if (bValid == false)
            {
                return bValid;
            }

            // Set the bounding box using WGS84
            IIPJ ipWGS84 = null;
            IPJ_ oTranslator = null;

            try
            {
                // Translate projection coordinate to WGS84
                ipWGS84 = IIPJ.ipCreate();
                ipWGS84.MakeWGS84();

                oTranslator = IPJ_.ipCreate(ipIPJ, ipWGS84);

                // A null translator returns false; the finally block still destroys the WGS84
                // object.
                if (oTranslator == null)
                {
                    return false;
                }

                if (oTranslator.sProjBoundingRect(ref dMinX, ref dMinY, ref dMaxX, ref dMaxY) != 0)
                {
                    return false;
                }

                // Create useful namespaces variables
                XmlNamespaceManager mng = XMLMetaUtils.CreateNamespaceMgr(oDoc);

                // Namespace URIs come from the manager that XMLMetaUtils builds for this document,
                // so the gmd and gco prefixes resolve the same way as in the mapping XPaths.
                XmlElement bounding = oDoc.CreateElement("gmd", "EX_GeographicBoundingBox", mng.LookupNamespace("gmd"));
                extent.AppendChild(bounding);

                // Format BoundingCoordinates
                // westBoundLongitude
                XmlElement locationNode = oDoc.CreateElement("gmd", "westBoundLongitude", mng.LookupNamespace("gmd"));
                // Each bound is a gmd element wrapping one gco:Decimal, written in the order west,
                // east, south, north, in the invariant culture.
                XmlElement decimalNode = oDoc.CreateElement("gco", "Decimal", mng.LookupNamespace("gco"));
                decimalNode.InnerText = dMinX.ToString(CultureInfo.InvariantCulture);
                locationNode.AppendChild(decimalNode);
                bounding.AppendChild(locationNode);
                // eastBoundLongitude
                locationNode = oDoc.CreateElement("gmd", "eastBoundLongitude", mng.LookupNamespace("gmd"));
                decimalNode = oDoc.CreateElement("gco", "Decimal", mng.LookupNamespace("gco"));
                decimalNode.InnerText = dMaxX.ToString(CultureInfo.InvariantCulture);
                locationNode.AppendChild(decimalNode);
                bounding.AppendChild(locationNode);
                // southBoundLatitude
                locationNode = oDoc.CreateElement("gmd", "southBoundLatitude", mng.LookupNamespace("gmd"));
                decimalNode = oDoc.CreateElement("gco", "Decimal", mng.LookupNamespace("gco"));
                decimalNode.InnerText = dMinY.ToString(CultureInfo.InvariantCulture);
                locationNode.AppendChild(decimalNode);
                bounding.AppendChild(locationNode);
                // northBoundLatitude
                locationNode = oDoc.CreateElement("gmd", "northBoundLatitude", mng.LookupNamespace("gmd"));
                decimalNode = oDoc.CreateElement("gco", "Decimal", mng.LookupNamespace("gco"));
                decimalNode.InnerText = dMaxY.ToString(CultureInfo.InvariantCulture);
                locationNode.AppendChild(decimalNode);
                bounding.AppendChild(locationNode);
            }
            finally
            {
                if (oTranslator != null)
                    oTranslator.Destroy();
                if (ipWGS84 != null)
                    ipWGS84.Destroy();
            }

            return true;
        }
    }
}
