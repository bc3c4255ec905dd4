/*
 * Reads, writes, copies and clears metadata fields in an XmlDocument. Each field is described by a
 * Mapping.BaseMapping that gives its main XPath (Xml) and, when set, mirror paths for an ISO
 * document (root gmd:MD_Metadata) or an FGDC document (root metadata). Reads go through BaseValue
 * parsing or the bGet overloads, which fall back from the mapped path to older ixritra nodes and
 * then to the standard-specific paths. Writes go through the bSet overloads, which create missing
 * nodes and fill the mirror for the document's root type. Copy and Paste move page ids and parsed
 * values between documents through a CopyDataPackage, and SetPreviousValues and bGetPreviousValues
 * carry remembered values into documents that lack them.
 */
using Ixritra.Engine.Core.SWIG;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Xml;

namespace Ixritra.XML.Metadata
{
	/// <summary>
	/// Every member is static, and each call works only on the documents and mapping lists passed
	/// to it.
	/// </summary>
	public class MetaXml
	{
		/// <summary>
		/// Root element names are compared case-insensitively against this tag and
		/// FGDC_METADATA_XML_TAG to decide whether ISO or FGDC mirror paths are read, written or
		/// cleared.
		/// </summary>
		public static string ISO_METADATA_XML_TAG = "gmd:MD_Metadata";
		/// <summary>
		/// Namespace URIs for the prefixes used in ISO paths; ISO_MAP_NAMESPACES alone is written
		/// in prefix=value form.
		/// </summary>
		public static string ISO_FO_NAMESPACES = "http://www.w3.org/1999/XSL/Format";
		public static string ISO_MAP_NAMESPACES = "map=urn:brgm:mapping";
		public static string ISO_GMD_NAMESPACES = "http://www.isotc211.org/2005/gmd";
		public static string ISO_XSI_NAMESPACES = "http://www.w3.org/2001/XMLSchema-instance";
		public static string ISO_XLINK_NAMESPACES = "http://www.w3.org/1999/xlink";
		public static string ISO_GML_NAMESPACES = "http://www.opengis.net/gml";
		public static string ISO_GTS_NAMESPACES = "http://www.isotc211.org/2005/gts";
		public static string ISO_GMX_NAMESPACES = "http://www.isotc211.org/2005/gmx";
		public static string ISO_GFC_NAMESPACES = "http://www.isotc211.org/2005/gfc";
		public static string ISO_GCO_NAMESPACES = "http://www.isotc211.org/2005/gco";
		/// <summary>
		/// SetPreviousValues also gives its new document this root name, so bSet on that document
		/// writes FGDC mirror paths too.
		/// </summary>
		public static string FGDC_METADATA_XML_TAG = "metadata";
		/// <summary>
		/// Reports whether the mapping's XPath matches any node under the root element; a document
		/// with no root counts as missing. With bRequired, the first match must also parse to a
		/// BaseValue that reports Valid, and that value is disposed after the check.
		/// </summary>
		protected static bool bExists(XmlDocument oDoc, Mapping.BaseMapping oMapping, bool bRequired)
		{
			XmlNode documentElement = oDoc.DocumentElement;
			if (documentElement == null)
			{
				return false;
			}
			// A namespace manager built from oDoc is passed so that prefixed steps in the
			// mapping's XPath can be evaluated.
			XmlNodeList xmlNodeList = documentElement.SelectNodes(oMapping.Xml, XMLMetaUtils.CreateNamespaceMgr(oDoc));
			if (xmlNodeList.Count == 0)
			{
				return false;
			}
			if (bRequired)
			{
				BaseValue baseValue = BaseValue.Parse(oMapping, xmlNodeList[0]);
				if (baseValue == null)
				{
					return false;
				}
				bool valid = baseValue.Valid();
				baseValue.Dispose();
				return valid;
			}
			return true;
		}
		/// <summary>
		/// Snapshots a document for a later Paste: the page ids under geo:ixritra/geo:pages, plus a
		/// parsed value for each Copyable mapping whose node exists, keyed by the mapping's key in
		/// oMappings. Mappings whose node is absent or does not parse are left out of the package.
		/// </summary>
		public static CopyDataPackage Copy(XmlDocument oDoc, SortedList<string, Mapping.BaseMapping> oMappings)
		{
			SortedList<string, string> oPages = new SortedList<string, string>();
			SortedList<string, BaseValue> oMetaDatum = new SortedList<string, BaseValue>();
			GetListOfPages(oDoc, oPages);
			foreach (KeyValuePair<string, Mapping.BaseMapping> oMapping in oMappings)
			{
				Mapping.BaseMapping value = oMapping.Value;
				if (!value.Copyable)
				{
					continue;
				}
				XmlNode oNode = XMLMetaUtils.GetNodeButDontCreateIt(oDoc, value.Xml);
				if (oNode == null)
				{
					continue;
				}
				BaseValue baseValue = BaseValue.Parse(value, oNode);
				if (baseValue != null)
				{
					oMetaDatum.Add(oMapping.Key, baseValue);
				}
			}
			return new CopyDataPackage(oPages, oMetaDatum);
		}
		/// <summary>
		/// Adds the id attribute of each child of geo:ixritra/geo:pages to oPages as a key. Blank
		/// ids are skipped, and an id seen twice is stored once. Values are always null, so the
		/// list acts as a set.
		/// </summary>
		private static void GetListOfPages(XmlDocument oDoc, SortedList<string, string> oPages)
		{
			XmlNode oNode = XMLMetaUtils.GetNodeButDontCreateIt(oDoc, "geo:ixritra/geo:pages");
			if (oNode == null)
			{
				return;
			}
			foreach (XmlNode childNode in oNode.ChildNodes)
			{
				XmlNode xmlNode = childNode.Attributes.GetNamedItem("id");
				if (xmlNode != null && !string.IsNullOrWhiteSpace(xmlNode.Value) && !oPages.ContainsKey(xmlNode.Value))
				{
					oPages.Add(xmlNode.Value, null);
				}
			}
		}
		/// <summary>
		/// Rebuilds oDoc from its own values merged with a package. Fields on pages that the
		/// package covers are first read from oDoc, and package values then override them by
		/// mapping Id. After that the root is emptied, and the pages and merged values are written
		/// back through SetPage and bSet. Anything not collected before the clear is dropped.
		/// </summary>
		public static void Paste(XmlDocument oDoc, CopyDataPackage oPackage, SortedList<string, Mapping.BaseMapping> oMappings)
		{
			SortedList<string, BaseValue> oNewMetaData = new SortedList<string, BaseValue>();
			List<ProjectionValue> oProjections = new List<ProjectionValue>();
			foreach (Mapping.BaseMapping value in oMappings.Values)
			{
				// Only ids of the form page.field qualify. For example, "general.title" gives the
				// page token "general", which must be one of the package's pages. Ids without a
				// dot survive only if the package carries them.
				string[] strTokens = value.Id.Split('.');
				if (strTokens.Length >= 2 && oPackage.bContainsPage(strTokens[0]) && bExists(oDoc, value, bRequired: false))
				{
					XmlNode oNode = XMLMetaUtils.GetNodeButDontCreateIt(oDoc, value.Xml);
					if (oNode != null)
					{
						BaseValue baseValue = BaseValue.Parse(value, oNode);
						if (baseValue != null)
						{
							oNewMetaData.Add(value.Id, baseValue);
							if (baseValue is ProjectionValue)
							{
								oProjections.Add((ProjectionValue)baseValue);
							}
						}
					}
				}
			}
			// When a key is present in both sources, the package's value replaces the one just
			// read from the document.
			foreach (KeyValuePair<string, BaseValue> packageValue in oPackage.Values)
			{
				if (!oMappings.ContainsKey(packageValue.Key))
				{
					continue;
				}
				Mapping.BaseMapping baseMapping = oMappings[packageValue.Key];
				BaseValue oValue = packageValue.Value;
				if (oNewMetaData.ContainsKey(baseMapping.Id))
				{
					oNewMetaData[baseMapping.Id] = oValue;
				}
				else
				{
					oNewMetaData.Add(baseMapping.Id, oValue);
				}
			}
			// RemoveAll clears both the children and the attributes of the root, so every value to
			// keep must be collected above this point.
			oDoc.DocumentElement.RemoveAll();
			foreach (string page in oPackage.Pages)
			{
				SetPage(oDoc, page);
			}
			// The first type test that matches picks the bSet overload. IndexValue is tested ahead
			// of Value, so a value that would pass both tests is written with its index.
			foreach (KeyValuePair<string, BaseValue> oPair in oNewMetaData)
			{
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
					bSet(oDoc, oMappings, oPair.Key, ((ProjectionValue)oPair.Value).IPJ, ((ProjectionValue)oPair.Value).MinX, ((ProjectionValue)oPair.Value).MinY, ((ProjectionValue)oPair.Value).MaxX, ((ProjectionValue)oPair.Value).MaxY);
				}
			}
			// Only the projection values parsed from oDoc are disposed here, after bSet has
			// exported them; values taken from the package are not disposed.
			for (int i = 0; i < oProjections.Count; i++)
			{
				oProjections[i].Dispose();
			}
		}
		/// <summary>
		/// Builds a fresh document holding only the UsePrevious fields that exist in oInputDoc,
		/// each written through bSet at its mapped path. Because the new root is named metadata,
		/// FGDC mirror paths are also filled for mappings that have one.
		/// </summary>
		public static XmlDocument SetPreviousValues(XmlDocument oInputDoc, SortedList<string, Mapping.BaseMapping> oMappings)
		{
			XmlDocument xmlDocument = new XmlDocument();
			XmlElement node = xmlDocument.CreateElement("metadata");
			xmlDocument.AppendChild(node);
			foreach (KeyValuePair<string, Mapping.BaseMapping> oMapping in oMappings)
			{
				Mapping.BaseMapping value = oMapping.Value;
				if (!value.UsePrevious)
				{
					continue;
				}
				XmlNode oNode = XMLMetaUtils.GetNodeButDontCreateIt(oInputDoc, value.Xml);
				if (oNode == null)
				{
					continue;
				}
				BaseValue baseValue = BaseValue.Parse(value, oNode);
				if (baseValue != null)
				{
					if (baseValue is IndexValue)
					{
						bSet(xmlDocument, oMappings, value.Id, ((IndexValue)baseValue).Index, ((IndexValue)baseValue).Text);
					}
					else if (baseValue is Value)
					{
						bSet(xmlDocument, oMappings, value.Id, ((Value)baseValue).Text);
					}
					else if (baseValue is ProjectionValue)
					{
						bSet(xmlDocument, oMappings, value.Id, ((ProjectionValue)baseValue).IPJ, ((ProjectionValue)baseValue).MinX, ((ProjectionValue)baseValue).MinY, ((ProjectionValue)baseValue).MaxX, ((ProjectionValue)baseValue).MaxY);
						((ProjectionValue)baseValue).Dispose();
					}
				}
			}
			return xmlDocument;
		}
		/// <summary>
		/// Fills oDoc from a document produced by SetPreviousValues, but only for UsePrevious
		/// fields that oDoc does not already contain, so existing values are never overwritten.
		/// Returns true once at least one parsed value has been handed to bSet, and false when
		/// nothing was applied.
		/// </summary>
		public static bool bGetPreviousValues(XmlDocument oPreviousValuesDoc, XmlDocument oDoc, SortedList<string, Mapping.BaseMapping> oMappings)
		{
			bool result = false;
			foreach (KeyValuePair<string, Mapping.BaseMapping> oMapping in oMappings)
			{
				Mapping.BaseMapping value = oMapping.Value;
				if (!value.UsePrevious || bExists(oDoc, value, bRequired: false))
				{
					continue;
				}
				XmlNode oNode = XMLMetaUtils.GetNodeButDontCreateIt(oPreviousValuesDoc, value.Xml);
				if (oNode == null)
				{
					continue;
				}
				BaseValue baseValue = BaseValue.Parse(value, oNode);
				if (baseValue != null)
				{
					if (baseValue is IndexValue)
					{
						bSet(oDoc, oMappings, value.Id, ((IndexValue)baseValue).Index, ((IndexValue)baseValue).Text);
						result = true;
					}
					else if (baseValue is Value)
					{
						bSet(oDoc, oMappings, value.Id, ((Value)baseValue).Text);
						result = true;
					}
					else if (baseValue is ProjectionValue)
					{
						bSet(oDoc, oMappings, value.Id, ((ProjectionValue)baseValue).IPJ, ((ProjectionValue)baseValue).MinX, ((ProjectionValue)baseValue).MinY, ((ProjectionValue)baseValue).MaxX, ((ProjectionValue)baseValue).MaxY);
						((ProjectionValue)baseValue).Dispose();
						result = true;
					}
				}
			}
			return result;
		}
		/// <summary>
		/// Checks that every Required mapping named in oRequiredIds has a valid value in oDoc. Each
		/// id must be a key of oMappings, or the indexer throws KeyNotFoundException. When the
		/// document lists pages, fields of unlisted pages are skipped; ids without a dot, and all
		/// ids when there is no page list, are always checked. The loop does not stop at the first
		/// failure.
		/// </summary>
		public static bool bVerify(XmlDocument oDoc, SortedList<string, Mapping.BaseMapping> oMappings, IList<string> oRequiredIds)
		{
			bool result = true;
			SortedList<string, string> oPages = new SortedList<string, string>();
			GetListOfPages(oDoc, oPages);
			foreach (string oRequiredId in oRequiredIds)
			{
				Mapping.BaseMapping baseMapping = oMappings[oRequiredId];
				if (!baseMapping.Required)
				{
					continue;
				}
				if (oPages.Count > 0)
				{
					string[] strTokens = baseMapping.Id.Split('.');
					if (strTokens.Length >= 2 && !oPages.ContainsKey(strTokens[0]))
					{
						continue;
					}
				}
				if (!bExists(oDoc, baseMapping, bRequired: true))
				{
					result = false;
				}
			}
			return result;
		}
		/// <summary>
		/// Clones a projection element into oDestDocument as a geo:projection element in the geo
		/// namespace. Attributes with the xmlns prefix are left out, so namespace declarations are
		/// not copied as plain attributes, while every other attribute is recreated by name. Child
		/// content is moved by assigning InnerXml, which reparses the markup in the destination
		/// document.
		/// </summary>
		public static XmlNode CopyProjection(XmlNode oNode, XmlDocument oDestDocument)
		{
			XmlNode xmlNode = oDestDocument.CreateElement("geo", "projection", "http://www.ixritra.com/schema/geo");
			int count = oNode.Attributes.Count;
			for (int i = 0; i < count; i++)
			{
				if (oNode.Attributes[i].Prefix != "xmlns")
				{
					XmlAttribute xmlAttribute = oDestDocument.CreateAttribute(oNode.Attributes[i].Name);
					xmlAttribute.Value = oNode.Attributes[i].Value;
					xmlNode.Attributes.Append(xmlAttribute);
				}
			}
			xmlNode.InnerXml = oNode.InnerXml;
			return xmlNode;
		}
		/// <summary>
		/// Looks up a node by XPath without creating missing nodes along the path.
		/// </summary>
		public static XmlNode oGetNode(XmlDocument oDoc, string strPath)
		{
			return XMLMetaUtils.GetNodeButDontCreateIt(oDoc, strPath);
		}
		/// <summary>
		/// Removes every node this class manages and leaves the rest of the document in place. The
		/// old ixritra section goes first, then each mapping's Xml path. For an ISO or FGDC root,
		/// each value mapping's mirror path is removed too, while projection mappings remove the
		/// whole reference-system and extent sections instead. A null document, or one with no
		/// root, is left as is.
		/// </summary>
		public static void ClearKnownNodes(XmlDocument oDoc, SortedList<string, Mapping.BaseMapping> oMappings)
		{
			bool bIsISO = false;
			bool bIsFGDC = false;
			if (oDoc == null)
			{
				return;
			}
			if (oDoc.DocumentElement == null)
			{
				return;
			}
			if (string.Compare(oDoc.DocumentElement.Name, MetaXml.ISO_METADATA_XML_TAG, ignoreCase: true) == 0)
			{
				bIsISO = true;
			}
			else if (string.Compare(oDoc.DocumentElement.Name, MetaXml.FGDC_METADATA_XML_TAG, ignoreCase: true) == 0)
			{
				bIsFGDC = true;
			}
			RemoveNode(oDoc, "ixritra");
			foreach (KeyValuePair<string, Mapping.BaseMapping> oMapping in oMappings)
			{
				RemoveNode(oDoc, oMapping.Value.Xml);
				if (bIsISO)
				{
					if (oMapping.Value is Mapping.ProjectionMapping || oMapping.Value is Mapping.ProjectionXMLMapping)
					{
						RemoveNode(oDoc, "gmd:referenceSystemInfo");
						RemoveNode(oDoc, "gmd:identificationInfo/gmd:MD_DataIdentification/gmd:extent");
					}
					else if (!string.IsNullOrEmpty(oMapping.Value.ISOXml) && (oMapping.Value is Mapping.ValueMapping || oMapping.Value is Mapping.IndexValueMapping))
					{
						RemoveNode(oDoc, oMapping.Value.ISOXml);
					}
				}
				else
				{
					if (!bIsFGDC)
					{
						continue;
					}
					if (oMapping.Value is Mapping.ProjectionMapping || oMapping.Value is Mapping.ProjectionXMLMapping)
					{
						RemoveNode(oDoc, "spref");
						RemoveNode(oDoc, "idinfo/spdom");
					}
					else if (!string.IsNullOrEmpty(oMapping.Value.FgdcXml) && (oMapping.Value is Mapping.ValueMapping || oMapping.Value is Mapping.IndexValueMapping))
					{
						RemoveNode(oDoc, oMapping.Value.FgdcXml);
					}
				}
			}
			// The page list is removed last, after all the mapping paths.
			RemoveNode(oDoc, "geo:ixritra/geo:pages");
		}
		/// <summary>
		/// Deletes every node that strPath matches relative to the root. Leading and trailing
		/// slashes are trimmed first, and a null, empty or all-slash path does nothing.
		/// </summary>
		private static void RemoveNode(XmlDocument oDoc, string strPath)
		{
			if (oDoc == null)
			{
				return;
			}
			if (oDoc.DocumentElement == null)
			{
				return;
			}
			if (strPath == null)
			{
				return;
			}
			strPath = strPath.Trim('/');
			if (string.IsNullOrEmpty(strPath))
			{
				return;
			}
			try
			{
				// A path ending in a gco type wrapper is shortened by one step, so the enclosing
				// element is removed and not just its typed child. For example,
				// gmd:title/gco:CharacterString becomes gmd:title, while a path with no slash is
				// kept whole.
				if (strPath.EndsWith("gco:Decimal") || strPath.EndsWith("gco:CharacterString") || strPath.EndsWith("gco:Date") || strPath.EndsWith("gco:Integer"))
				{
					int nLastSlashRankPosition = strPath.LastIndexOf('/');
					if (nLastSlashRankPosition > 0)
					{
						strPath = strPath.Substring(0, nLastSlashRankPosition);
					}
				}
				XmlNode documentElement = oDoc.DocumentElement;
				XmlNodeList xmlNodeList = documentElement.SelectNodes(strPath, XMLMetaUtils.CreateNamespaceMgr(oDoc));
				if (xmlNodeList.Count > 0)
				{
					// A matched node with no parent is skipped.
					for (int i = 0; i < xmlNodeList.Count; i++)
					{
						XmlNode xmlNode = xmlNodeList[i];
						XmlNode parentNode = xmlNode.ParentNode;
						if (parentNode != null)
						{
							parentNode.RemoveChild(xmlNode);
						}
					}
				}
			}
			catch (Exception ex)
			{
				// Exceptions from evaluating or applying the path are caught and not rethrown, so
				// callers such as ClearKnownNodes go on to the next path.
				_ = ex.Message;
			}
		}
		/// <summary>
		/// Returns IndexValue.Index for an IndexValueMapping field. It returns false, with strIndex
		/// empty, when the id is unknown, maps to another kind, has no node at its Xml path, or
		/// parses to a value that is not Valid. No fallback to older or ISO/FGDC paths is tried.
		/// </summary>
		public static bool bGetIndex(XmlDocument oDoc, SortedList<string, Mapping.BaseMapping> oMappings, string strId, out string strIndex)
		{
			Mapping.BaseMapping baseMapping = null;
			strIndex = string.Empty;
			if (oMappings.ContainsKey(strId))
			{
				baseMapping = oMappings[strId];
			}
			if (baseMapping == null || !(baseMapping is Mapping.IndexValueMapping))
			{
				return false;
			}
			XmlNode oNode = XMLMetaUtils.GetNodeButDontCreateIt(oDoc, baseMapping.Xml);
			if (oNode == null)
			{
				return false;
			}
			IndexValue indexValue = new IndexValue(oNode);
			if (!indexValue.Valid())
			{
				return false;
			}
			strIndex = indexValue.Index;
			return true;
		}
		/// <summary>
		/// Reads the text of a ValueMapping or IndexValueMapping field; strValue is empty whenever
		/// false is returned.
		/// </summary>
		public static bool bGet(XmlDocument oDoc, SortedList<string, Mapping.BaseMapping> oMappings, string strId, out string strValue)
		{
			Mapping.BaseMapping baseMapping = null;
			strValue = string.Empty;
			if (oMappings.ContainsKey(strId))
			{
				baseMapping = oMappings[strId];
			}
			if (baseMapping == null || !(baseMapping is Mapping.ValueMapping) && !(baseMapping is Mapping.IndexValueMapping))
			{
				return false;
			}
			XmlNode xmlNode = XMLMetaUtils.GetNodeButDontCreateIt(oDoc, baseMapping.Xml);
			// Lookup falls back in order: the mapped path, then the legacy "ixritra/<id with '.'
			// as '/'>" node, then the ISO or FGDC path for the root type. Once a newer section
			// exists, the older fallbacks are not tried.
			if (xmlNode == null)
			{
				if (HasIxritraSection(oDoc))
				{
					return false;
				}
				// For example, the id "general.title" maps to "ixritra/general/title".
				string strNodeToGetXML = "ixritra/" + baseMapping.Id.Replace('.', '/');
				xmlNode = XMLMetaUtils.GetNodeButDontCreateIt(oDoc, strNodeToGetXML);
				if (xmlNode == null)
				{
					if (HasOldIxritraSection(oDoc))
					{
						return false;
					}
					if (oDoc.DocumentElement != null)
					{
						if (string.Compare(oDoc.DocumentElement.Name, MetaXml.ISO_METADATA_XML_TAG, ignoreCase: true) == 0 && !string.IsNullOrEmpty(baseMapping.ISOXml))
						{
							xmlNode = XMLMetaUtils.GetNodeButDontCreateIt(oDoc, baseMapping.ISOXml);
						}
						else if (string.Compare(oDoc.DocumentElement.Name, MetaXml.FGDC_METADATA_XML_TAG, ignoreCase: true) == 0 && !string.IsNullOrEmpty(baseMapping.FgdcXml))
						{
							xmlNode = XMLMetaUtils.GetNodeButDontCreateIt(oDoc, baseMapping.FgdcXml);
						}
					}
					if (xmlNode == null)
					{
						return false;
					}
					// The ISO or FGDC mirror yields its InnerText, which includes the text of any
					// child elements.
					strValue = xmlNode.InnerText;
					return true;
				}
				// An older ixritra node keeps its text in the xmlValue attribute. When that
				// attribute is missing, the call still succeeds with an empty strValue.
				XmlNode oAttr = xmlNode.Attributes.GetNamedItem("xmlValue");
				if (oAttr != null)
				{
					strValue = oAttr.Value;
				}
				return true;
			}
			// A node found at the mapped path is parsed with Value and must be Valid.
			Value value = new Value(xmlNode);
			if (!value.Valid())
			{
				return false;
			}
			strValue = value.Text;
			return true;
		}
		/// <summary>
		/// These two section checks drive the fallback in bGet: a geo:ixritra section blocks the
		/// older lookup, and a plain ixritra section blocks the ISO/FGDC lookup.
		/// </summary>
		private static bool HasIxritraSection(XmlDocument oDoc)
		{
			XmlNode oGeoNode = XMLMetaUtils.GetNodeButDontCreateIt(oDoc, "geo:ixritra");
			return oGeoNode != null;
		}
		private static bool HasOldIxritraSection(XmlDocument oDoc)
		{
			XmlNode oGeoNode = XMLMetaUtils.GetNodeButDontCreateIt(oDoc, "ixritra");
			return oGeoNode != null;
		}
		/// <summary>
		/// Returns the named attribute's value, or an empty string with bError set when the
		/// attribute is missing. bError is only ever set here and never cleared, so one flag can
		/// collect failures from several calls.
		/// </summary>
		private static string GetAttribute(XmlNode oNode, string strAttribute, ref bool bError)
		{
			XmlNode xmlNode = oNode.Attributes.GetNamedItem(strAttribute);
			if (xmlNode != null)
			{
				return xmlNode.Value;
			}
			bError = true;
			return string.Empty;
		}
		/// <summary>
		/// Parses with the invariant culture and NumberStyles.Any, so "1.5" reads as 1.5 and a
		/// comma counts as a group separator. On a missing or unparsable attribute, bError is set
		/// and the result is 0, the value TryParse leaves in its out argument when it fails.
		/// </summary>
		private static double GetAttributeAsDouble(XmlNode oNode, string strAttribute, ref bool bError)
		{
			double result = double.NegativeInfinity;
			string attribute = GetAttribute(oNode, strAttribute, ref bError);
			if (!double.TryParse(attribute, NumberStyles.Any, CultureInfo.InvariantCulture, out result))
			{
				bError = true;
			}
			return result;
		}
		/// <summary>
		/// Reads a projection field as an IIPJ plus four bound strings. It returns false, with
		/// ipIPJ null and the bounds empty, when the id is not a projection mapping or no usable
		/// node is found. On success, ipIPJ is a new object created here and handed to the caller.
		/// Unlike the value bGet, no ISO or FGDC fallback is tried.
		/// </summary>
		public static bool bGet(XmlDocument oDoc, SortedList<string, Mapping.BaseMapping> oMappings, string strId, out IIPJ ipIPJ, out string strMinX, out string strMinY, out string strMaxX, out string strMaxY)
		{
			Mapping.BaseMapping baseMapping = null;
			ipIPJ = null;
			strMinX = string.Empty;
			strMinY = string.Empty;
			strMaxX = string.Empty;
			strMaxY = string.Empty;
			if (oMappings.ContainsKey(strId))
			{
				baseMapping = oMappings[strId];
			}
			if (baseMapping == null || !(baseMapping is Mapping.ProjectionMapping) && !(baseMapping is Mapping.ProjectionXMLMapping))
			{
				return false;
			}
			XmlNode xmlNode = XMLMetaUtils.GetNodeButDontCreateIt(oDoc, baseMapping.Xml);
			if (xmlNode == null)
			{
				string strPath = "ixritra/" + baseMapping.Id.Replace('.', '/');
				xmlNode = XMLMetaUtils.GetNodeButDontCreateIt(oDoc, strPath);
				if (xmlNode == null)
				{
					return false;
				}
				// The older node stores the projection as datum, method, unit and localDatum
				// attributes plus four numeric bounds. All eight must be present and the bounds
				// must parse, or the call fails before any IIPJ is created.
				bool bError = false;
				string strDatum = GetAttribute(xmlNode, "datum", ref bError);
				string strMethod = GetAttribute(xmlNode, "method", ref bError);
				string strUnit = GetAttribute(xmlNode, "unit", ref bError);
				string strLocalDatum = GetAttribute(xmlNode, "localDatum", ref bError);
				double dMinX = GetAttributeAsDouble(xmlNode, "minX", ref bError);
				double dMaxX = GetAttributeAsDouble(xmlNode, "maxX", ref bError);
				double dMinY = GetAttributeAsDouble(xmlNode, "minY", ref bError);
				double dMaxY = GetAttributeAsDouble(xmlNode, "maxY", ref bError);
				if (bError)
				{
					return false;
				}
				ipIPJ = IIPJ.ipCreate();
				// sSetGXF signals failure with a nonzero status, in which case the partly built
				// IIPJ is destroyed and the caller receives null.
				if (ipIPJ.sSetGXF(string.Empty, strDatum, strMethod, strUnit, strLocalDatum) != 0)
				{
					ipIPJ.Destroy();
					ipIPJ = null;
					return false;
				}
				// Bounds are rendered again with the invariant culture, so an attribute of "10.50"
				// comes back as "10.5".
				strMinX = dMinX.ToString(CultureInfo.InvariantCulture);
				strMinY = dMinY.ToString(CultureInfo.InvariantCulture);
				strMaxX = dMaxX.ToString(CultureInfo.InvariantCulture);
				strMaxY = dMaxY.ToString(CultureInfo.InvariantCulture);
				return true;
			}
			// On the mapped path, ProjectionValue does the parsing, and an invalid one is disposed
			// before returning.
			ProjectionValue projectionValue = new ProjectionValue(xmlNode);
			if (!projectionValue.Valid())
			{
				projectionValue.Dispose();
				return false;
			}
			// The projection is copied into a new IIPJ before projectionValue is disposed below.
			ipIPJ = IIPJ.ipCreate();
			ipIPJ.sCopy(projectionValue.IPJ);
			strMinX = projectionValue.MinX;
			strMinY = projectionValue.MinY;
			strMaxX = projectionValue.MaxX;
			strMaxY = projectionValue.MaxY;
			projectionValue.Dispose();
			return true;
		}
		/// <summary>
		/// Each call adds an id attribute to the node at geo:ixritra/geo:pages/geo:page, creating
		/// that node and its parents when they are missing.
		/// </summary>
		public static void SetPage(XmlDocument oDoc, string strPageId)
		{
			XmlNode oPage = XMLMetaUtils.GetNodeOrCreateIncludingParentsIfNeeded(oDoc, "geo:ixritra/geo:pages/geo:page");
			XmlAttribute xmlAttribute = oPage.OwnerDocument.CreateAttribute("id");
			xmlAttribute.Value = strPageId;
			oPage.Attributes.Append(xmlAttribute);
		}
		/// <summary>
		/// Writes the same text to the main, FGDC and ISO paths, with no index.
		/// </summary>
		public static bool bSet(XmlDocument oDoc, SortedList<string, Mapping.BaseMapping> oMappings, string strId, string strValue)
		{
			return bSet(oDoc, oMappings, strId, null, strValue, strValue, strValue);
		}
		/// <summary>
		/// Same as the overload above, plus an index attribute on the main node.
		/// </summary>
		public static bool bSet(XmlDocument oDoc, SortedList<string, Mapping.BaseMapping> oMappings, string strId, string strIndex, string strValue)
		{
			return bSet(oDoc, oMappings, strId, strIndex, strValue, strValue, strValue);
		}
		/// <summary>
		/// Lets the FGDC and ISO mirrors receive text that differs from the main value.
		/// </summary>
		public static bool bSet(XmlDocument oDoc, SortedList<string, Mapping.BaseMapping> oMappings, string strId, string strValue, string strFGDCValue, string strISOValue)
		{
			return bSet(oDoc, oMappings, strId, null, strValue, strFGDCValue, strISOValue);
		}
		/// <summary>
		/// Writes a value field. The node at the mapping's Xml path is created if needed and, when
		/// the trimmed value is non-empty, receives it as text, after which the mirror for the
		/// document's root type is written. Returns false only when the id is unknown or not a
		/// value mapping.
		/// </summary>
		public static bool bSet(XmlDocument oDoc, SortedList<string, Mapping.BaseMapping> oMappings, string strId, string strIndex, string strValue, string strFDGCValue, string strISOValue)
		{
			Mapping.BaseMapping baseMapping = null;
			if (oMappings.ContainsKey(strId))
			{
				baseMapping = oMappings[strId];
			}
			if (baseMapping == null || !(baseMapping is Mapping.IndexValueMapping) && !(baseMapping is Mapping.ValueMapping))
			{
				return false;
			}
			// A null value becomes an empty string so the Trim below cannot fail. The node is
			// still created, but an empty or whitespace value leaves its existing text untouched.
			if (string.IsNullOrEmpty(strValue))
			{
				strValue = string.Empty;
			}
			XmlNode oNode = XMLMetaUtils.GetNodeOrCreateIncludingParentsIfNeeded(oDoc, baseMapping.Xml);
			strValue = strValue.Trim();
			if (!string.IsNullOrEmpty(strValue))
			{
				oNode.InnerText = strValue;
				// Only one mirror is written, chosen by the root name, and an empty mirror value
				// falls back to the trimmed main value.
				if (string.Compare(oDoc.DocumentElement.Name, MetaXml.FGDC_METADATA_XML_TAG, ignoreCase: true) == 0 && !string.IsNullOrEmpty(baseMapping.FgdcXml))
				{
					XmlNode oFGDCNode = XMLMetaUtils.GetNodeOrCreateIncludingParentsIfNeeded(oDoc, baseMapping.FgdcXml);
					if (string.IsNullOrEmpty(strFDGCValue))
					{
						oFGDCNode.InnerText = strValue;
					}
					else
					{
						oFGDCNode.InnerText = strFDGCValue;
					}
				}
				else if (string.Compare(oDoc.DocumentElement.Name, MetaXml.ISO_METADATA_XML_TAG, ignoreCase: true) == 0 && !string.IsNullOrEmpty(baseMapping.ISOXml))
				{
					XmlNode oISONode = XMLMetaUtils.GetNodeOrCreateIncludingParentsIfNeeded(oDoc, baseMapping.ISOXml);
					if (string.IsNullOrEmpty(strISOValue))
					{
						oISONode.InnerText = strValue;
					}
					else
					{
						oISONode.InnerText = strISOValue;
					}
					// Code-list fields also get codeListValue and codeList attributes on the ISO
					// node. For example, with strISOValue empty and a trimmed value of x,
					// codeListValue is x and codeList is the mapping's ISOCodeList.
					if (baseMapping.IsISOCodeList)
					{
						XmlAttribute xmlAttribute = oNode.OwnerDocument.CreateAttribute("codeListValue");
						if (string.IsNullOrEmpty(strISOValue))
						{
							xmlAttribute.Value = strValue;
						}
						else
						{
							xmlAttribute.Value = strISOValue;
						}
						oISONode.Attributes.Append(xmlAttribute);
						xmlAttribute = oNode.OwnerDocument.CreateAttribute("codeList");
						xmlAttribute.Value = baseMapping.ISOCodeList;
						oISONode.Attributes.Append(xmlAttribute);
					}
				}
			}
			// When an index is given, every existing attribute of the main node is removed first,
			// so index becomes its only attribute; this happens even when the value itself was
			// empty.
			if (!string.IsNullOrEmpty(strIndex))
			{
				strIndex = strIndex.Trim();
				oNode.Attributes.RemoveAll();
				XmlAttribute oIndexAttr = oNode.OwnerDocument.CreateAttribute("index");
				oIndexAttr.Value = strIndex;
				oNode.Attributes.Append(oIndexAttr);
			}
			return true;
		}
		/// <summary>
		/// Writes a projection field. The node at the mapping's Xml path is created if needed and
		/// emptied. A null ipIPJ or any empty bound stops there and returns true, which leaves the
		/// field cleared.
		/// </summary>
		public static bool bSet(XmlDocument oDoc, SortedList<string, Mapping.BaseMapping> oMappings, string strId, IIPJ ipIPJ, string strMinX, string strMinY, string strMaxX, string strMaxY)
		{
			Mapping.BaseMapping baseMapping = null;
			if (oMappings.ContainsKey(strId))
			{
				baseMapping = oMappings[strId];
			}
			if (baseMapping == null || !(baseMapping is Mapping.ProjectionMapping) && !(baseMapping is Mapping.ProjectionXMLMapping))
			{
				return false;
			}
			XmlNode oNode = XMLMetaUtils.GetNodeOrCreateIncludingParentsIfNeeded(oDoc, baseMapping.Xml);
			oNode.RemoveAll();
			if (ipIPJ == null || string.IsNullOrEmpty(strMinX) || string.IsNullOrEmpty(strMinY) || string.IsNullOrEmpty(strMaxX) || string.IsNullOrEmpty(strMaxY))
			{
				return true;
			}
			// The engine exports its projection XML to a temporary file, which is loaded back and
			// then deleted. Only a root named projection, in any case, is copied in through
			// CopyProjection.
			string tempFileName = System.IO.Path.GetTempFileName();
			ipIPJ.sExportGeoXML(tempFileName);
			XmlDocument xmlDocument = new XmlDocument();
			xmlDocument.Load(tempFileName);
			XmlNode documentElement = xmlDocument.DocumentElement;
			if (documentElement != null && string.Compare(documentElement.Name, "projection", ignoreCase: true) == 0)
			{
				XmlNode newChild = CopyProjection(documentElement, oNode.OwnerDocument);
				oNode.AppendChild(newChild);
			}
			File.Delete(tempFileName);
			double dMinX = double.NaN;
			double dMinY = double.NaN;
			double dMaxX = double.NaN;
			double dMaxY = double.NaN;
			bool bValid = true;
			// All bounds must parse with the invariant culture and satisfy min <= max; for
			// example, minX "10" with maxX "5" returns false. By then the projection element has
			// already been written, but the extent and mirrors have not.
			bValid = double.TryParse(strMinX, NumberStyles.Any, CultureInfo.InvariantCulture, out dMinX);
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
			if (!bValid)
			{
				return bValid;
			}
			if (dMinX > dMaxX || dMinY > dMaxY)
			{
				return false;
			}
			// The extent sits under the field's own node at geo:dataextents/geo:extent2d and keeps
			// the bound strings as given, not the parsed numbers.
			XmlNode oExtent = XMLMetaUtils.GetNodeOrCreateIncludingParentsIfNeeded(oDoc, baseMapping.Xml + "/geo:dataextents/geo:extent2d");
			if (oExtent != null)
			{
				oExtent.RemoveAll();
				XmlAttribute xmlAttribute = oDoc.CreateAttribute("minx");
				xmlAttribute.Value = strMinX;
				oExtent.Attributes.Append(xmlAttribute);
				xmlAttribute = oDoc.CreateAttribute("miny");
				xmlAttribute.Value = strMinY;
				oExtent.Attributes.Append(xmlAttribute);
				xmlAttribute = oDoc.CreateAttribute("maxx");
				xmlAttribute.Value = strMaxX;
				oExtent.Attributes.Append(xmlAttribute);
				xmlAttribute = oDoc.CreateAttribute("maxy");
				xmlAttribute.Value = strMaxY;
				oExtent.Attributes.Append(xmlAttribute);
			}
			// Mirrors go to spref and idinfo/spdom for an FGDC root, or to referenceSystemInfo and
			// the extent for an ISO root. Their boolean results are not passed back to the caller.
			if (string.Compare(oDoc.DocumentElement.Name, MetaXml.FGDC_METADATA_XML_TAG, ignoreCase: true) == 0)
			{
				bSetFGDCProjection(oDoc, baseMapping.FgdcXml, ipIPJ, strMinX, strMinY, strMaxX, strMaxY);
			}
			else if (string.Compare(oDoc.DocumentElement.Name, MetaXml.ISO_METADATA_XML_TAG, ignoreCase: true) == 0)
			{
				bSetISOProjection(oDoc, baseMapping.ISOXml, ipIPJ, strMinX, strMinY, strMaxX, strMaxY);
			}
			return true;
		}
		/// <summary>
		/// Rewrites the FGDC spatial reference and bounding sections from ipIPJ. Both spref and
		/// idinfo/spdom are created if needed and emptied first. spref then receives the children
		/// of the engine's exported spref root, and spdom gets a bounding element holding the
		/// extent converted to WGS84.
		/// </summary>
		protected static bool bSetFGDCProjection(XmlDocument oDoc, string strFGDCMapping, IIPJ ipIPJ, string strMinX, string strMinY, string strMaxX, string strMaxY)
		{
			XmlNode oSPREFNode = XMLMetaUtils.GetNodeOrCreateIncludingParentsIfNeeded(oDoc, "spref");
			if (oSPREFNode == null)
			{
				return false;
			}
			oSPREFNode.RemoveAll();
			XmlNode oSPDOMNode = XMLMetaUtils.GetNodeOrCreateIncludingParentsIfNeeded(oDoc, "idinfo/spdom");
			if (oSPDOMNode == null)
			{
				return false;
			}
			oSPDOMNode.RemoveAll();
			string tempFileName = System.IO.Path.GetTempFileName();
			ipIPJ.sExportFGDCXML(tempFileName);
			XmlDocument xmlDocument = new XmlDocument();
			xmlDocument.Load(tempFileName);
			XmlNode documentElement = xmlDocument.DocumentElement;
			if (documentElement != null && documentElement.Name == "spref")
			{
				// The exported root is imported into oDoc and its children are moved one at a
				// time. AppendChild detaches each child from node, so FirstChild advances until
				// none remain.
				XmlNode node = oSPREFNode.OwnerDocument.ImportNode(documentElement, deep: true);
				while (node.FirstChild != null)
				{
					oSPREFNode.AppendChild(node.FirstChild);
				}
			}
			File.Delete(tempFileName);
			double dMinX = double.NaN;
			double dMinY = double.NaN;
			double dMaxX = double.NaN;
			double dMaxY = double.NaN;
			bool bValid = true;
			bValid = double.TryParse(strMinX, NumberStyles.Any, CultureInfo.InvariantCulture, out dMinX);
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
			if (!bValid)
			{
				return bValid;
			}
			// sProjBoundingRect converts the bounds from ipIPJ's system to WGS84, updating the
			// four doubles in place. A nonzero status returns false and leaves spdom empty. The
			// finally block destroys the translator and the WGS84 object on every exit path.
			IIPJ ipWGS84 = null;
			IPJ_ oTranslator = null;
			try
			{
				ipWGS84 = IIPJ.ipCreate();
				ipWGS84.MakeWGS84();
				oTranslator = IPJ_.ipCreate(ipIPJ, ipWGS84);
				if (oTranslator.sProjBoundingRect(ref dMinX, ref dMinY, ref dMaxX, ref dMaxY) != 0)
				{
					return false;
				}
				// West and east take the converted X bounds, and south and north take the
				// converted Y bounds.
				XmlElement spdom_bounding = oDoc.CreateElement("bounding");
				oSPDOMNode.AppendChild(spdom_bounding);
				XmlElement oBoundElement = oDoc.CreateElement("westbc");
				oBoundElement.InnerText = dMinX.ToString(CultureInfo.InvariantCulture);
				spdom_bounding.AppendChild(oBoundElement);
				oBoundElement = oDoc.CreateElement("eastbc");
				oBoundElement.InnerText = dMaxX.ToString(CultureInfo.InvariantCulture);
				spdom_bounding.AppendChild(oBoundElement);
				oBoundElement = oDoc.CreateElement("southbc");
				oBoundElement.InnerText = dMinY.ToString(CultureInfo.InvariantCulture);
				spdom_bounding.AppendChild(oBoundElement);
				oBoundElement = oDoc.CreateElement("northbc");
				oBoundElement.InnerText = dMaxY.ToString(CultureInfo.InvariantCulture);
				spdom_bounding.AppendChild(oBoundElement);
				return true;
			}
			finally
			{
				oTranslator?.Destroy();
				ipWGS84?.Destroy();
			}
		}
		/// <summary>
		/// Follows the same flow as the FGDC writer, for an ISO root. gmd:referenceSystemInfo is
		/// emptied and filled with the children of the engine's ISO export. The geographicElement
		/// under the data identification extent is emptied and given an EX_GeographicBoundingBox in
		/// WGS84.
		/// </summary>
		protected static bool bSetISOProjection(XmlDocument oDoc, string strFGDCMapping, IIPJ ipIPJ, string strMinX, string strMinY, string strMaxX, string strMaxY)
		{
			XmlNode referenceSystemInfo = XMLMetaUtils.GetNodeOrCreateIncludingParentsIfNeeded(oDoc, "gmd:referenceSystemInfo");
			if (referenceSystemInfo == null)
			{
				return false;
			}
			referenceSystemInfo.RemoveAll();
			XmlNode extent = XMLMetaUtils.GetNodeOrCreateIncludingParentsIfNeeded(oDoc, "gmd:identificationInfo/gmd:MD_DataIdentification/gmd:extent/gmd:EX_Extent/gmd:geographicElement");
			if (extent == null)
			{
				return false;
			}
			extent.RemoveAll();
			string tempFileName = System.IO.Path.GetTempFileName();
			ipIPJ.sExportISOXML(tempFileName);
			XmlDocument xmlDocument = new XmlDocument();
			xmlDocument.Load(tempFileName);
			XmlNode documentElement = xmlDocument.DocumentElement;
			if (documentElement != null && documentElement.Name == "gmd:referenceSystemInfo")
			{
				XmlNode node = referenceSystemInfo.OwnerDocument.ImportNode(documentElement, deep: true);
				while (node.FirstChild != null)
				{
					referenceSystemInfo.AppendChild(node.FirstChild);
				}
			}
			File.Delete(tempFileName);
			double dMinX = double.NaN;
			double dMinY = double.NaN;
			double dMaxX = double.NaN;
			double dMaxY = double.NaN;
			bool bValid = true;
			bValid = double.TryParse(strMinX, NumberStyles.Any, CultureInfo.InvariantCulture, out dMinX);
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
			if (!bValid)
			{
				return bValid;
			}
			IIPJ ipWGS84 = null;
			IPJ_ oTranslator = null;
			try
			{
				ipWGS84 = IIPJ.ipCreate();
				ipWGS84.MakeWGS84();
				oTranslator = IPJ_.ipCreate(ipIPJ, ipWGS84);
				// A null translator is caught here, before any of its methods is called.
				if (oTranslator == null)
				{
					return false;
				}
				if (oTranslator.sProjBoundingRect(ref dMinX, ref dMinY, ref dMaxX, ref dMaxY) != 0)
				{
					return false;
				}
				// Elements are created with the namespace URIs that the manager maps to gmd and
				// gco, so they carry those prefixes, and each bound is wrapped in a gco:Decimal
				// element.
				XmlNamespaceManager xmlNamespaceManager = XMLMetaUtils.CreateNamespaceMgr(oDoc);
				XmlElement bounding = oDoc.CreateElement("gmd", "EX_GeographicBoundingBox", xmlNamespaceManager.LookupNamespace("gmd"));
				extent.AppendChild(bounding);
				XmlElement locationNode = oDoc.CreateElement("gmd", "westBoundLongitude", xmlNamespaceManager.LookupNamespace("gmd"));
				XmlElement decimalNode = oDoc.CreateElement("gco", "Decimal", xmlNamespaceManager.LookupNamespace("gco"));
				decimalNode.InnerText = dMinX.ToString(CultureInfo.InvariantCulture);
				locationNode.AppendChild(decimalNode);
				bounding.AppendChild(locationNode);
				locationNode = oDoc.CreateElement("gmd", "eastBoundLongitude", xmlNamespaceManager.LookupNamespace("gmd"));
				decimalNode = oDoc.CreateElement("gco", "Decimal", xmlNamespaceManager.LookupNamespace("gco"));
				decimalNode.InnerText = dMaxX.ToString(CultureInfo.InvariantCulture);
				locationNode.AppendChild(decimalNode);
				bounding.AppendChild(locationNode);
				locationNode = oDoc.CreateElement("gmd", "southBoundLatitude", xmlNamespaceManager.LookupNamespace("gmd"));
				decimalNode = oDoc.CreateElement("gco", "Decimal", xmlNamespaceManager.LookupNamespace("gco"));
				decimalNode.InnerText = dMinY.ToString(CultureInfo.InvariantCulture);
				locationNode.AppendChild(decimalNode);
				bounding.AppendChild(locationNode);
				locationNode = oDoc.CreateElement("gmd", "northBoundLatitude", xmlNamespaceManager.LookupNamespace("gmd"));
				decimalNode = oDoc.CreateElement("gco", "Decimal", xmlNamespaceManager.LookupNamespace("gco"));
				decimalNode.InnerText = dMaxY.ToString(CultureInfo.InvariantCulture);
				locationNode.AppendChild(decimalNode);
				bounding.AppendChild(locationNode);
				return true;
			}
			finally
			{
				oTranslator?.Destroy();
				ipWGS84?.Destroy();
			}
		}
	}
}
