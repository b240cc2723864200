/*
 * GetInstance builds the instance on first access, and its constructor parses
 * conf/conf_forgematerial_c.xml into the id table; every later lookup reads only that table.
 */
using System.Collections.Generic;
using XmlParser;

/// <summary>
/// Lazily created singleton holding the forge materials of conf/conf_forgematerial_c.xml, keyed by
/// id.
/// </summary>
public class ForgeMaterialConfProxy
{
    private static ForgeMaterialConfProxy m_pInstance;

    private Dictionary<int, ForgeMaterialVO> m_pDictionary;

    public ForgeMaterialConfProxy()
    {
        SetSource();
    }

    public static ForgeMaterialConfProxy GetInstance
    {
        get
        {
            if (m_pInstance == null)
            {
                // Built on first read; nothing here clears it again.
                m_pInstance = new ForgeMaterialConfProxy();
            }
            return m_pInstance;
        }
    }

    public void SetSource()
    {
        // A new table each call, so calling SetSource again reloads from the file and keeps no old
        // rows.
        m_pDictionary = new Dictionary<int, ForgeMaterialVO>();

        string strXML = TResources.loadText("conf/conf_forgematerial_c", "xml");
        XMLParser pXMLParser = new XMLParser();
        XMLNode pRootNode = pXMLParser.Parse(strXML);
        XMLNodeList pNodeList = pRootNode.GetNodeList("Conf_ForgeMaterial_Tab>0>Conf_ForgeMaterial");
        int nLength = pNodeList.Count;

        for (int i = 0; i < nLength; i++)
        {
            XMLNode pNode = pNodeList[i] as XMLNode;

            ForgeMaterialVO pVO = new ForgeMaterialVO();
            // int.Parse throws on a missing or non-numeric id, which stops the rest of the load.
            pVO.nID = int.Parse(pNode.GetValue("forgematerial_id>0>_text"));
            // The name goes through LMForConf.combinLang together with the row node.
            pVO.strName = LMForConf.combinLang(pNode.GetValue("forgematerial_name>0>_text"), pNode);
            // The icon path is the configured folder prefix joined directly to the row's resource
            // id.
            pVO.strIcon = SourceConfig.FORGE_MATERIAL_ICON_PATH + pNode.GetValue("forgematerial_resid>0>_text");

            // A repeated id overwrites the earlier row.
            m_pDictionary[pVO.nID] = pVO;
        }
    }

    /// <summary>
    /// Throws for an unknown id; callers read the result without a check.
    /// </summary>
    public ForgeMaterialVO GetForgeMaterialVOByID(int nID)
    {
        if (m_pDictionary.ContainsKey(nID))
        {
            return m_pDictionary[nID];
        }
        throw new System.Exception("无法找到材料,ID : " + nID);
    }
}
