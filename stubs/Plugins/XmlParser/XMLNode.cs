// Replacement for the Lightweight XML Parser's XMLNode (namespace XmlParser): a Hashtable holding,
// per child tag, an XMLNodeList of child nodes; "@name" attribute values; "_text" the element's text.
// Paths are '>'-separated: a tag name selects a child list, a number selects a node in that list,
// "@name" or "_text" selects a value. A step that finds nothing gives null.
using System.Collections;

namespace XmlParser
{
    public class XMLNode : Hashtable
    {
        public XMLNodeList GetNodeList(string path)
        {
            return GetObject(path) as XMLNodeList;
        }

        public string GetValue(string path)
        {
            return GetObject(path) as string;
        }

        private object GetObject(string path)
        {
            string[] bits = path.Split('>');
            object current = this;

            for (int i = 0; i < bits.Length; i++)
            {
                XMLNodeList pList = current as XMLNodeList;
                if (pList != null)
                {
                    int index;
                    if (!int.TryParse(bits[i], out index) || index < 0 || index >= pList.Count)
                    {
                        return null;
                    }
                    current = pList[index];
                    continue;
                }

                XMLNode pNode = current as XMLNode;
                if (pNode == null)
                {
                    // A value (attribute or text) was reached before the path ended: the value stands.
                    return current;
                }

                current = pNode[bits[i]];
                if (current == null)
                {
                    return null;
                }
            }

            return current;
        }
    }
}
