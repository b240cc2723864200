using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using XmlParser;

/// <summary>
/// What one alliance rank may do, built in code: a root "ALAuthority2ndView" with a "Title" text
/// (the rank's name) and a "List" of ALAuthorityRender rows ("Text", "trueImg", "falseImg"), one
/// per authority of conf/conf_allianceauthority_c.xml, true where the rank reaches the authority's
/// minimum rank. "CloseBtn" closes it and shows the view it was opened from again.
/// </summary>
public class ALAuthority2ndView : MonoBehaviour
{
    private int m_nRank;

    public static ALAuthority2ndView create()
    {
        GameObject pObject = new GameObject("ALAuthority2ndView");
        pObject.AddComponent<PreView>();
        pObject.AddComponent<DestroyWhenBackKey>();
        return pObject.AddComponent<ALAuthority2ndView>();
    }

    public void InitView(int nRank, GameObject pPreView)
    {
        m_nRank = nRank;
        GetComponent<PreView>().preView = pPreView;

        ViewBuildUtil.AddText(transform, "Title", LM.getText("AllianceAuthorityChangeView@Text_" + nRank));

        GameObject pList = new GameObject("List");
        pList.transform.SetParent(transform, false);
        List<int[]> pAuthorityList = LoadAuthorityList();
        for (int i = 0; i < pAuthorityList.Count; i++)
        {
            int nID = pAuthorityList[i][0];
            int nMinRank = pAuthorityList[i][1];

            GameObject pRow = new GameObject("Render_" + nID);
            pRow.transform.SetParent(pList.transform, false);
            ViewBuildUtil.AddText(pRow.transform, "Text", string.Empty);
            new GameObject("trueImg").transform.SetParent(pRow.transform, false);
            new GameObject("falseImg").transform.SetParent(pRow.transform, false);
            pRow.transform.Find("trueImg").gameObject.AddComponent<Image>();
            pRow.transform.Find("falseImg").gameObject.AddComponent<Image>();
            ALAuthorityRender pRender = pRow.AddComponent<ALAuthorityRender>();
            pRender.data = new string[] { LM.getText("com@Authority_" + nID), m_nRank >= nMinRank ? "1" : "0" };
        }

        ViewBuildUtil.AddButton(transform, "CloseBtn", LM.getText("com@OK"), OnCloseBtnClick);
    }

    /// <summary>
    /// [authority id, minimum rank] pairs in file order.
    /// </summary>
    private static List<int[]> LoadAuthorityList()
    {
        List<int[]> pList = new List<int[]>();
        XMLNode pRoot = new XMLParser().Parse(TResources.loadText("conf/conf_allianceauthority_c", "xml"));
        foreach (XMLNode pNode in pRoot.GetNodeList("Conf_AllianceAuthority_Tab>0>Conf_AllianceAuthority"))
        {
            pList.Add(new int[] {
                int.Parse(pNode.GetValue("allianceauthority_id>0>_text")),
                int.Parse(pNode.GetValue("allianceauthority_rank>0>_text")) });
        }
        return pList;
    }

    public void OnCloseBtnClick()
    {
        GetComponent<PreView>().isBack = true;
        Destroy(gameObject);
    }
}
