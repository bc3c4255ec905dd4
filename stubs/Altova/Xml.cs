// Stands in for the XML data-binding runtime (Altova.Xml, Altova.Types) that classes generated
// from a schema run on; it is third-party code and not served. What geogxnet's map template
// classes use: a document loads and saves plain XML through System.Xml,
// a node wraps one element and reads, adds, replaces and removes its child elements by name, and
// the schema value types carry a string, double, integer or boolean value.
using System;
using System.Globalization;
using System.Xml;

namespace Altova.Types
{
    public interface ISchemaType
    {
        string ToXmlText();
    }

    public class SchemaString : ISchemaType
    {
        public string Value;
        public SchemaString(string value) { Value = value ?? ""; }
        public static bool operator ==(SchemaString a, SchemaString b) { return ReferenceEquals(a, null) ? ReferenceEquals(b, null) : !ReferenceEquals(b, null) && a.Value == b.Value; }
        public static bool operator !=(SchemaString a, SchemaString b) { return !(a == b); }
        public override bool Equals(object obj) { SchemaString s = obj as SchemaString; return s != null && s.Value == Value; }
        public override int GetHashCode() { return Value.GetHashCode(); }
        public override string ToString() { return Value; }
        public string ToXmlText() { return Value; }
        public int IntValue() { return int.Parse(Value.Trim(), CultureInfo.InvariantCulture); }
        public double DoubleValue() { return double.Parse(Value.Trim(), CultureInfo.InvariantCulture); }
    }

    public class SchemaDouble : ISchemaType
    {
        public double Value;
        public SchemaDouble(double value) { Value = value; }
        public SchemaDouble(string value) { Value = XmlConvert.ToDouble(value.Trim()); }
        public double DoubleValue() { return Value; }
        public int IntValue() { return (int)Value; }
        public override string ToString() { return ToXmlText(); }
        public string ToXmlText() { return XmlConvert.ToString(Value); }
    }

    public class SchemaInt : ISchemaType
    {
        public int Value;
        public SchemaInt(int value) { Value = value; }
        public SchemaInt(string value) { Value = XmlConvert.ToInt32(value.Trim()); }
        public int IntValue() { return Value; }
        public double DoubleValue() { return Value; }
        public override string ToString() { return ToXmlText(); }
        public string ToXmlText() { return XmlConvert.ToString(Value); }
    }

    public class SchemaBoolean : ISchemaType
    {
        public bool Value;
        public SchemaBoolean(bool value) { Value = value; }
        public SchemaBoolean(string value) { string v = value.Trim(); Value = v == "1" || v == "true"; }
        public bool BoolValue() { return Value; }
        public override string ToString() { return ToXmlText(); }
        public string ToXmlText() { return Value ? "true" : "false"; }
    }
}

namespace Altova.Xml
{
    using Altova.Types;

    /// <summary>A document: loads a file and hands out its root element, or saves a node as the root of a file.</summary>
    public class Document
    {
        private XmlDocument m_doc;

        public XmlNode Load(string fileName)
        {
            m_doc = new XmlDocument();
            m_doc.Load(fileName);
            return m_doc.DocumentElement;
        }

        public XmlNode CreateRootElement(string namespaceURI, string name)
        {
            m_doc = new XmlDocument();
            m_doc.AppendChild(m_doc.CreateXmlDeclaration("1.0", "UTF-8", null));
            XmlElement root = m_doc.CreateElement(name, namespaceURI);
            m_doc.AppendChild(root);
            return root;
        }

        public void Save(string fileName, Node node)
        {
            XmlDocument doc = node.DomNode.OwnerDocument;
            if (doc.DocumentElement != node.DomNode)
            {
                doc = new XmlDocument();
                doc.AppendChild(doc.CreateXmlDeclaration("1.0", "UTF-8", null));
                doc.AppendChild(doc.ImportNode(node.DomNode, true));
            }
            XmlWriterSettings settings = new XmlWriterSettings { Indent = true };
            using (XmlWriter w = XmlWriter.Create(fileName, settings))
                doc.Save(w);
        }
    }

    /// <summary>One element of a document; its typed children are reached by element name.</summary>
    public class Node : IDisposable
    {
        protected XmlNode domNode;

        public Node() { XmlDocument doc = new XmlDocument(); domNode = doc.AppendChild(doc.CreateElement(GetType().Name)); }
        public Node(XmlDocument doc) { domNode = doc.DocumentElement; }
        public Node(XmlNode node) { domNode = node; }
        public Node(Node node) { domNode = node.domNode; }

        public XmlNode DomNode { get { return domNode; } }

        public void Dispose() { }

        protected int DomChildCount(string name)
        {
            int n = 0;
            foreach (XmlNode c in domNode.ChildNodes)
                if (c.NodeType == XmlNodeType.Element && c.LocalName == name) n++;
            return n;
        }

        protected XmlNode DomChildAt(string name, int index)
        {
            int n = 0;
            foreach (XmlNode c in domNode.ChildNodes)
                if (c.NodeType == XmlNodeType.Element && c.LocalName == name && n++ == index) return c;
            throw new XmlException(string.Format("Element \"{0}\" number {1} not found in \"{2}\".", name, index, domNode.LocalName));
        }

        protected string DomTextAt(string name, int index) { return DomChildAt(name, index).InnerText; }

        protected XmlNode NewDomElement(string name)
        {
            return domNode.OwnerDocument.CreateElement(name, domNode.NamespaceURI);
        }

        protected void AppendDomText(string name, ISchemaType value)
        {
            XmlNode e = NewDomElement(name);
            e.InnerText = value.ToXmlText();
            domNode.AppendChild(e);
        }

        protected void AppendDomNode(string name, Node node)
        {
            domNode.AppendChild(Adopt(name, node));
        }

        protected void ReplaceDomTextAt(string name, ISchemaType value, int index)
        {
            DomChildAt(name, index).InnerText = value.ToXmlText();
        }

        protected void ReplaceDomNodeAt(string name, Node node, int index)
        {
            XmlNode old = DomChildAt(name, index);
            domNode.ReplaceChild(Adopt(name, node), old);
        }

        /// <summary>Removes the child; a child that is not there is no error.</summary>
        protected void RemoveDomChildAt(string name, int index)
        {
            if (index < DomChildCount(name))
                domNode.RemoveChild(DomChildAt(name, index));
        }

        /// <summary>Sets a child that stands once: the first one is replaced, or the child is appended.</summary>
        protected void SetDomText(string name, ISchemaType value)
        {
            if (DomChildCount(name) > 0) ReplaceDomTextAt(name, value, 0);
            else AppendDomText(name, value);
        }

        protected void SetDomNode(string name, Node node)
        {
            if (DomChildCount(name) > 0) ReplaceDomNodeAt(name, node, 0);
            else AppendDomNode(name, node);
        }

        /// <summary>The node's element, renamed to the child name and owned by this document; the node then wraps it.</summary>
        private XmlNode Adopt(string name, Node node)
        {
            XmlNode e = node.domNode;
            if (e.OwnerDocument != domNode.OwnerDocument || e.LocalName != name)
            {
                XmlNode n = NewDomElement(name);
                foreach (XmlAttribute a in e.Attributes)
                    ((XmlElement)n).SetAttribute(a.Name, a.Value);
                foreach (XmlNode c in e.ChildNodes)
                    n.AppendChild(domNode.OwnerDocument.ImportNode(c, true));
                e = n;
            }
            else if (e.ParentNode != null)
                e.ParentNode.RemoveChild(e);
            node.domNode = e;
            return e;
        }
    }
}
