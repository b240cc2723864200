// Replacement for the Lightweight XML Parser (namespace XmlParser), built over System.Xml.
// Parse reads the document with XmlReader and returns a root XMLNode whose child list under the
// document element's tag holds that element, so paths such as "lang_Tab>0>lang" work from the root.
using System;
using System.IO;
using System.Text;
using System.Xml;

namespace XmlParser
{
    public class XMLParser
    {
        private const string TEXT_KEY = "_text";
        private const string ATTR_PREFIX = "@";

        public XMLNode Parse(string content)
        {
            if (content == null)
            {
                throw new ArgumentNullException("content");
            }

            // A byte-order mark left at the head of a loaded text asset is not part of the document.
            content = content.TrimStart('\uFEFF');

            XMLNode pRoot = new XMLNode();
            pRoot[TEXT_KEY] = string.Empty;

            XmlReaderSettings pSettings = new XmlReaderSettings();
            pSettings.DtdProcessing = DtdProcessing.Ignore;
            pSettings.IgnoreComments = true;
            pSettings.IgnoreProcessingInstructions = true;
            pSettings.XmlResolver = null;

            using (XmlReader pReader = XmlReader.Create(new StringReader(content), pSettings))
            {
                XmlDocument pDoc = new XmlDocument();
                pDoc.XmlResolver = null;
                pDoc.Load(pReader);

                if (pDoc.DocumentElement != null)
                {
                    AddChild(pRoot, pDoc.DocumentElement);
                }
            }

            return pRoot;
        }

        private static void AddChild(XMLNode pParent, XmlElement pElement)
        {
            XMLNode pNode = new XMLNode();

            foreach (XmlAttribute pAttr in pElement.Attributes)
            {
                pNode[ATTR_PREFIX + pAttr.Name] = pAttr.Value;
            }

            StringBuilder pText = new StringBuilder();
            foreach (XmlNode pChild in pElement.ChildNodes)
            {
                switch (pChild.NodeType)
                {
                    case XmlNodeType.Element:
                        AddChild(pNode, (XmlElement)pChild);
                        break;
                    case XmlNodeType.Text:
                    case XmlNodeType.CDATA:
                    case XmlNodeType.SignificantWhitespace:
                        pText.Append(pChild.Value);
                        break;
                }
            }
            pNode[TEXT_KEY] = pText.ToString();

            XMLNodeList pList = pParent[pElement.Name] as XMLNodeList;
            if (pList == null)
            {
                pList = new XMLNodeList();
                pParent[pElement.Name] = pList;
            }
            pList.Add(pNode);
        }
    }
}
