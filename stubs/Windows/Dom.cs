// Stand-in for the Windows Runtime's Windows.Data.Xml.Dom (Windows only): the members that
// Toast.cs calls, on top of System.Xml.
using System.Collections.Generic;

namespace Windows.Data.Xml.Dom
{
    public interface IXmlNode
    {
        XmlNamedNodeMap Attributes { get; }
        string InnerText { get; set; }
        IXmlNode AppendChild(IXmlNode newChild);
    }

    /// <summary>
    /// Any node of a document: element, attribute or text.
    /// </summary>
    public class XmlNode : IXmlNode
    {
        internal readonly System.Xml.XmlNode Node;

        internal XmlNode(System.Xml.XmlNode node)
        {
            Node = node;
        }

        public XmlNamedNodeMap Attributes
        {
            get { return new XmlNamedNodeMap(Node.Attributes); }
        }

        public string InnerText
        {
            get { return Node.InnerText; }
            set { Node.InnerText = value; }
        }

        public IXmlNode AppendChild(IXmlNode newChild)
        {
            Node.AppendChild(((XmlNode)newChild).Node);
            return newChild;
        }
    }

    public class XmlNamedNodeMap
    {
        private readonly System.Xml.XmlAttributeCollection Map;

        internal XmlNamedNodeMap(System.Xml.XmlAttributeCollection map)
        {
            Map = map;
        }

        public IXmlNode GetNamedItem(string name)
        {
            return new XmlNode(Map.GetNamedItem(name));
        }
    }

    public class XmlNodeList : List<IXmlNode>
    {
    }

    public class XmlDocument
    {
        internal readonly System.Xml.XmlDocument Document = new System.Xml.XmlDocument();

        public XmlNodeList GetElementsByTagName(string tagName)
        {
            XmlNodeList list = new XmlNodeList();
            foreach (System.Xml.XmlNode node in Document.GetElementsByTagName(tagName))
            {
                list.Add(new XmlNode(node));
            }
            return list;
        }

        public IXmlNode CreateTextNode(string data)
        {
            return new XmlNode(Document.CreateTextNode(data));
        }
    }
}
