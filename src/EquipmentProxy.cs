using System.Collections.Generic;
using XmlParser;

/// <summary>
/// Lazily created singleton holding the equipment pieces of conf/conf_equipment_c.xml, keyed by id.
/// </summary>
public class EquipmentProxy
{
    private static EquipmentProxy m_pInstance;

    private Dictionary<int, EquipmentVO> m_pDictionary;

    public EquipmentProxy()
    {
        SetSource();
    }

    public static EquipmentProxy GetInstance
    {
        get
        {
            if (m_pInstance == null)
            {
                m_pInstance = new EquipmentProxy();
            }
            return m_pInstance;
        }
    }

    public void SetSource()
    {
        m_pDictionary = new Dictionary<int, EquipmentVO>();

        string strXML = TResources.loadText("conf/conf_equipment_c", "xml");
        XMLParser pXMLParser = new XMLParser();
        XMLNode pRootNode = pXMLParser.Parse(strXML);
        XMLNodeList pNodeList = pRootNode.GetNodeList("Conf_Equipment_Tab>0>Conf_Equipment");
        int nLength = pNodeList.Count;

        for (int i = 0; i < nLength; i++)
        {
            XMLNode pNode = pNodeList[i] as XMLNode;

            EquipmentVO pVO = new EquipmentVO();
            pVO.nID = int.Parse(pNode.GetValue("equipment_id>0>_text"));
            pVO.strName = LMForConf.combinLang(pNode.GetValue("equipment_name>0>_text"), pNode);
            pVO.strIcon = SourceConfig.EQUIPMENT_ICON_PATH + pNode.GetValue("equipment_resid>0>_text");

            // A repeated id overwrites the earlier row.
            m_pDictionary[pVO.nID] = pVO;
        }
    }

    /// <summary>
    /// Throws for an unknown id; callers read the result without a check.
    /// </summary>
    public EquipmentVO GetEquipmentVOByID(int nID)
    {
        if (m_pDictionary.ContainsKey(nID))
        {
            return m_pDictionary[nID];
        }
        throw new System.Exception("无法找到装备,ID : " + nID);
    }
}
