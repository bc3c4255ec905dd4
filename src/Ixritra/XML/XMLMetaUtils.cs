using System;
using System.Xml;
using System.Globalization;


namespace Ixritra.XML
{
    /// <summary>
    /// Defines utilities for dealing with XmlDocuments and performing some helper-type XML operations.
    /// </summary>
    public static class XMLMetaUtils
    {
        
        #region XML Namespace manager

        /// <summary>
        /// Creates a namespace resolver for the supplied XML document.
        /// </summary>
        /// <param name="doc">The XML Document to resolve namespaces for.</param>
        /// <returns>An XmlNamespaceManager with all namespaces in the doc defined.</returns>
        public static XmlNamespaceManager CreateNamespaceMgr(XmlDocument doc)
        {
            XmlNamespaceManager nsmgr = new XmlNamespaceManager(doc.NameTable);
            // Only the root element's declarations are collected. Prefixes declared on deeper
            // elements are not known to the manager.
            XmlAttributeCollection allnodes = doc.SelectSingleNode("/*").Attributes;
            
            foreach (XmlAttribute x in allnodes)
            {
                // A default namespace declaration has no prefix (its name is just "xmlns"), so it
                // is skipped. Unprefixed steps therefore match only elements with no namespace.
                if (x.Prefix == @"xmlns")
                {
                    nsmgr.AddNamespace(x.LocalName, x.Value);
                }
            }                                

            //add the prefix's we know about that are missing in the xml itself
            if (!nsmgr.HasNamespace("geo"))
                nsmgr.AddNamespace("geo", @"http://www.ixritra.com/schema/geo");

            // A prefix the document binds itself keeps the document's URI. The built-in URI is
            // used only when the prefix is absent.
            if (!nsmgr.HasNamespace("geox"))
                nsmgr.AddNamespace("geox", "http://www.ixritra.com/schema/iso_geophysics_extension");

            if (!nsmgr.HasNamespace("gmd"))
                nsmgr.AddNamespace("gmd", "http://www.isotc211.org/2005/gmd");

            if (!nsmgr.HasNamespace("gco"))
                nsmgr.AddNamespace("gco", "http://www.isotc211.org/2005/gco");
            
            if (!nsmgr.HasNamespace("gml"))
                nsmgr.AddNamespace("gml", "http://www.opengis.net/gml");

            return nsmgr;
        }
        #endregion

        #region Helper Methods

        /// <summary>
        /// Gets the specified node
        /// </summary>
        /// <param name="oDoc">XML document to operate on.</param>
        /// <param name="strPath">XPath  to the node to get.</param>
        /// <returns>Returns null if the oDoc or the expression are invalid or no node is found</returns>
        public static System.Xml.XmlNode GetNodeButDontCreateIt(System.Xml.XmlDocument oDoc, string strPath)
        {
            
            //Validate Input
            if (oDoc == null)
            {
                return null;
            }
            if (oDoc.DocumentElement == null)
            {
                return null;
            }
            if (String.IsNullOrEmpty(strPath))
            {
                return null;
            }

            strPath = strPath.Trim(new char[] { '/'});
            System.Xml.XmlNode oNode = null;
            try
            {
                oNode = oDoc.DocumentElement;
                // The leading and trailing slashes were trimmed, so the query runs relative to the
                // document element. "/a/b" is evaluated as "a/b", which matches a "b" under an "a"
                // child of the root element, not the root itself.
                System.Xml.XmlNodeList Nodes = oNode.SelectNodes(strPath, CreateNamespaceMgr(oDoc));
                // When several nodes match, the first in document order is returned.
                if (Nodes.Count == 0)
                {
                    return(null);
                }
                else if (Nodes.Count > 1)
                {
                    oNode = Nodes[0];
                }
                else
                {
                    oNode = Nodes[0];
                }
            }
            catch
            {
                // Any failure while selecting, including a malformed expression or an unknown
                // prefix, yields null instead of an exception.
                oNode = null;
            }
            return(oNode);                        
        }

        /// <summary>
        ///Evaluate an xpath and return the evaluated node.  Null is return if the query is empty or does not evaluate to an outcome - i.e. the specified XPath does not exist in the document.
        /// </summary>
        /// <param name="oDoc">XML document to operate on.</param>
        /// <param name="strPath">XPath  expression to evaluate.</param>
        /// <param name="throwOnError"> This method causes an exception to be thrown on unexpected condtiions.  Passing throwOnError=false causes the error to be handled internally (and not thrown) and the method to return Null. This usage is normally reserved for circumstances where you autodetect the version of an XML document (for vertical integration with the data store), i.e if GetEBD errors, then ultimately you  call GetGD1.  if throwOnError=true the error will be thrown back to the caller.</param>
        /// <returns>Null if no error occured but the query returned an empty string or the expression evaluted to unknown node(s)</returns>
        public static string QueryXPathReturnsNullIfEmptyOrNotFound(System.Xml.XmlDocument oDoc, string strPath, bool throwOnError)
        {
          
            //Validate Input
            if (oDoc == null)
            {
              return null;
            }
            if (oDoc.DocumentElement == null)
            {
              return null;
            }

            string strValue;
            try
            {
                // Evaluate returns a bool, a double, a string or a node iterator. Only the first
                // three can be turned into text.
                object result = (object)oDoc.CreateNavigator().Evaluate(strPath, CreateNamespaceMgr(oDoc));
                if (result == null)
                {
                  return null;
                }
                if (result is System.Xml.XPath.XPathNodeIterator)
                {
                  if (throwOnError)
                  {
                      throw new ApplicationException("The expression seems to return a node or node set. This handler can only use expressions that return boolean, number or string. Maybe you want to add: string(<expression>).");
                  }
                  return null;
                }
                else
                {
                    // Invariant culture keeps a number such as 1.5 as "1.5" whatever the thread
                    // culture is, and a bool as "True" or "False".
                    strValue = System.Convert.ToString(result, CultureInfo.InvariantCulture);
                }
            }
            catch (Exception e)
            {
                if (throwOnError)
                    throw e;
                else
                    return null;
            }

            // An empty result, such as string() of a missing node, is reported the same way as
            // "not found".
            if (String.IsNullOrEmpty(strValue)) { return (null); }
            else { return (strValue); }            
        }

        /// <summary>
        /// Get a node.  If it does not exist, It creates the full xpath. Use this to return the node then you can just set its value and attributes.
        /// </summary>
        /// <param name="oDoc">The XML document being manipulated.</param>
        /// <param name="strPath">the xpath to the node.  </param>
        /// <returns>
        /// <para>The specified node.</para>
        /// <remarks> Do not set the node's value here. </remarks>
        /// <remarks> If you specify an xpath for a leaf  node that does not exist, the parent nodes for the terminating node are also added. </remarks>
        /// </returns>
        public static XmlNode GetNodeOrCreateIncludingParentsIfNeeded(XmlDocument oDoc, string strPath)
        {
            
            //get the starting node in the xpath.  Make sure its not /.  If the xpath is / it stays on the root element of the document.                        
            strPath = strPath.Trim(new char[] { '/' });
            // Each segment between slashes is treated as one step. A '/' inside a predicate would
            // split that step apart.
            string[] xpathnodes = strPath.Split(new char[] { '/' });
            XmlNode oNode = oDoc.DocumentElement;
            System.Xml.XmlNamespaceManager nsmgr = CreateNamespaceMgr(oDoc);

            //we need to detect whether the last node is an element or an attribute.  This code assumes we will not add more than one level 
            //in a given pass.  If we do that, it will return the last created node.  (so a path such as a/b/c/d/@source that does not exist will                        
            //return the 'b' node attribute source.  This is intensionally done as this is the intent of this function (we call GetNode multiple times                        
            //means we want to return the last node that is or becomes adddessable.  While the xpath into this is kinda arcane - remember it will end                        
            //usually with an attribute - like @sourceref.  In that case the node returned is the .... it returns the last Element which is always the parent                        
            //to the last attribute.                        
            int nNodeCount = 1;
            // For a gco value leaf, the last two segments are always newly created. For example,
            // with "a/b/gco:CharacterString" and 3 segments, the loop below walks only "a" (3 - 2
            // = 1). Then a new "b" and a new "gco:CharacterString" under it are appended, even if
            // "b" already exists.
            if (String.Compare(xpathnodes[xpathnodes.Length - 1], "gco:Decimal", true) == 0 ||
                String.Compare(xpathnodes[xpathnodes.Length - 1], "gco:CharacterString", true) == 0 ||
                String.Compare(xpathnodes[xpathnodes.Length - 1], "gco:Date", true) == 0 ||
                String.Compare(xpathnodes[xpathnodes.Length - 1], "gco:Integer", true) == 0)
            {
                //count back 2 as this node will be a gco element that takes its value on their own.
                nNodeCount = 2;
            }
            
            // Earlier steps reuse the first existing match, or create the element when there is
            // none. Each created element becomes the parent for the next step.
            for (int i = 0; i < xpathnodes.Length - nNodeCount; i++)
            {                
                System.Xml.XmlNodeList Nodes = oNode.SelectNodes(xpathnodes[i], nsmgr);

                if (Nodes.Count == 0)                
                {
                    oNode = AddNode(oNode, xpathnodes[i], nsmgr);                    
                }
                else if (Nodes.Count > 1)
                {
                    oNode = Nodes[0];
                }
                else
                {
                    oNode = Nodes[0];
                }
            }
            
            //we now are either on the parent of the node to add, or an existing node.  We know that the count is still 1 at this point.
            XmlNode oNewNode = oNode;

            // These trailing steps are always appended, never looked up. Calling twice with the
            // same path adds sibling elements rather than returning the earlier ones.
            for (int i = xpathnodes.Length - nNodeCount; i < xpathnodes.Length; i++)
            {
                
                // now actually add the leaf node.
                oNewNode = AddNode(oNode, xpathnodes[i], nsmgr);
                // Each new node becomes the parent of the next, so the gco element ends up nested
                // inside its wrapper.
                oNode = oNewNode;
            }

            //we now know we don't have an attribute, so we just have a leaf node.
            return (oNewNode);
        }

        /// <summary>
        /// Adds a node to the parent node
        /// </summary>
        /// <param name="oNode">parent node node to add a child to </param>
        /// <param name="strName">name of the new node to add. This name can be prefixed with a namespace - i.e. geo:xyz for geo:xyz, or just xyz </param>
        /// <param name="oNamespaceManager">namespace manager used to resolve the prefix</param>
        /// <returns>returns the new node</returns>
        public static XmlNode AddNode(XmlNode oNode,  string strName, System.Xml.XmlNamespaceManager oNamespaceManager)
        {
            // A name such as "geo:xyz" gives the parts "geo" and "xyz". A name without a colon
            // gives one part.
            string[] nodeParts = strName.Split(new char[] { ':' });

            XmlNode oNewNode = null;
            switch (nodeParts.Length)
            {
                //No namespace prefix supplied
                case 1:
                    // The element is created with no namespace, even if the parent sits in a
                    // default namespace.
                    oNewNode = oNode.OwnerDocument.CreateElement(strName);
                    oNode.AppendChild(oNewNode);
                    oNode = oNewNode;
                    break;
                    
                //Namespace is prefixed.
                case 2:
                    //so we know the prefix - lookup the URI from the manager as its in scope...
                    string strNodeNamespace = oNamespaceManager.LookupNamespace (nodeParts[0]);
                    
                    //create the element
                    oNewNode = oNode.OwnerDocument.CreateElement(nodeParts[0], nodeParts[1], strNodeNamespace);
                    // The child is appended after any existing children of the parent.
                    oNode.AppendChild(oNewNode);
                    oNode = oNewNode;
                    break;
                
                //more than one prefix separator is invalid
                default:
                    throw new System.ArgumentNullException("Invalid xpath expression");                    
                
            }
            // The new child is returned, not the parent that was passed in.
            return (oNode);
        }
        #endregion
    }

}
