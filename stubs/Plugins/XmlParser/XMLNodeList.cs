// Replacement for the Lightweight XML Parser's XMLNodeList (namespace XmlParser): an ArrayList of
// XMLNode, one per element of the same tag, in document order.
using System.Collections;

namespace XmlParser
{
    public class XMLNodeList : ArrayList
    {
    }
}
