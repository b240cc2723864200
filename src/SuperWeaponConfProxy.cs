using System.Collections.Generic;
using XmlParser;

/// <summary>
/// Lazily created singleton holding the super weapon settings of conf/conf_superweapon_c.xml as
/// key/value text.
/// Keys are the weapon prefix (nuclear_, shield_, iron_) plus the setting name.
/// </summary>
public class SuperWeaponConfProxy
{
    private static SuperWeaponConfProxy _instance;

    private Dictionary<string, string> m_pDictionary;

    public SuperWeaponConfProxy()
    {
        SetSource();
    }

    public static SuperWeaponConfProxy instance
    {
        get
        {
            if (_instance == null)
            {
                _instance = new SuperWeaponConfProxy();
            }
            return _instance;
        }
    }

    public void SetSource()
    {
        m_pDictionary = new Dictionary<string, string>();

        string strXML = TResources.loadText("conf/conf_superweapon_c", "xml");
        XMLParser pXMLParser = new XMLParser();
        XMLNode pRootNode = pXMLParser.Parse(strXML);
        XMLNodeList pNodeList = pRootNode.GetNodeList("Conf_SuperWeapon_Tab>0>Conf_SuperWeapon");
        int nLength = pNodeList.Count;

        for (int i = 0; i < nLength; i++)
        {
            XMLNode pNode = pNodeList[i] as XMLNode;
            // Texts (names, descriptions) go through the config language table; numbers come back
            // unchanged. A repeated key overwrites the earlier row.
            m_pDictionary[pNode.GetValue("superweapon_key>0>_text")] = LMForConf.combinLang(pNode.GetValue("superweapon_value>0>_text"), pNode);
        }
    }

    /// <summary>
    /// The text of a setting; throws for an unknown key.
    /// </summary>
    public string getParam(string strKey)
    {
        if (m_pDictionary.ContainsKey(strKey))
        {
            return m_pDictionary[strKey];
        }
        throw new System.Exception("无法找到超级武器参数,Key : " + strKey);
    }

    /// <summary>
    /// A setting read as a number; throws for an unknown key or a non-numeric value.
    /// </summary>
    public int GetIntParam(string strKey)
    {
        return int.Parse(getParam(strKey));
    }
}
