/*
 * Builds the list of point-milestone rewards for one event side. SetAwardData checks that award
 * ids and point thresholds pair up, sets the three texts, and turns each pair into a four-value
 * row that EventAwardRender reads. Null or mismatched lists hide the panel instead.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;
using data;

public class EventAwardPanel : MonoBehaviour
{
    #region 字段

    private SimpleVList m_pSimpleVList;

    private Text m_pInfo1;
    private Text m_pInfo2;
    private Text m_pTitle;

    // 类型 个人活动/联盟活动
    private int m_nType;
    #endregion

    #region 方法

    private void Awake()
    {
        m_pSimpleVList = transform.Find("List").GetComponent<SimpleVList>();
        m_pTitle = transform.Find("Panel_Name/Text").GetComponent<Text>();
        m_pInfo1 = transform.Find("Text_Info1").GetComponent<Text>();
        m_pInfo2 = transform.Find("Text_Info2").GetComponent<Text>();
    }

    /// <summary>
    /// 设置奖励信息
    /// </summary>
    public void SetAwardData(int nType, string strTitle, string strInfo1, string strInfo2, List<int> pAwardIDList, List<int> pPointList, ulong ulNowPoint)
    {
        if (pAwardIDList == null || pPointList == null || pAwardIDList.Count != pPointList.Count)
        {
            gameObject.SetActive(false);
            return;
        }
        gameObject.SetActive(true);
        m_nType = nType;
        m_pTitle.text = strTitle;
        m_pInfo1.text = strInfo1;
        m_pInfo2.text = strInfo2;

        List<object> pSimpleVList = new List<object>();
        for (int i = 0; i < pAwardIDList.Count; i++)
        {
            // Row layout is {type, award id, point threshold, current points}. For example, type
            // 2, award 305, threshold 5000 and 1200 current points give {2, 305, 5000, 1200}.
            pSimpleVList.Add(new ulong[] { (ulong)m_nType, (ulong)(pAwardIDList[i]), (ulong)pPointList[i], ulNowPoint });
        }

        // With empty lists no rows are built, and the list's dataProvider is not reassigned.
        if (pSimpleVList.Count > 0)
        {
            m_pSimpleVList.dataProvider = pSimpleVList;
        }
    }
    #endregion
}
