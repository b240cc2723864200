/*
 * Renders one milestone reward row. It numbers itself from its list position, then expands the
 * four-value row from EventAwardPanel into five-value entries for the nested list on the same
 * GameObject, which EventAwardSubRender draws.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;
using data;

public class EventAwardRender : ARender
{
    #region 字段
    private SimpleVList m_pSimpleVList;
    private Text m_pIndexText;
    private Text m_pPriceText;
    #endregion

    #region 方法

    private void Awake()
    {
        m_pIndexText = transform.Find("Panel_Info/Text_Index").GetComponent<Text>();
        m_pPriceText = transform.Find("Panel_Price/Text_Price").GetComponent<Text>();

        m_pSimpleVList = transform.GetComponent<SimpleVList>();
    }

    protected override void refreshView()
    {
        // renderOrder is zero-based, so the first row shows award number 1.
        LM.setText(m_pIndexText, "com@AwardWithNum", renderOrder + 1);
        ulong[] pData = data as ulong[];
        if (pData != null && pData.Length == 4)
        {
            List<object> pSimpleVList = new List<object>();
            // For type 1, the row names an event gift whose pItemInfoList entries are "id_count"
            // strings. Each entry becomes {type, item id, count, threshold, current}, e.g.
            // "1001_5" gives {1, 1001, 5, threshold, current}. Only this branch sets the price
            // text.
            if (pData[0] == 1)
            {
                EventGiftVO pEventGiftVO = EventGiftConfProxy.GetInstance.GetEventGiftVOByID((int)(pData[1]));
                m_pPriceText.text = pEventGiftVO.nPrice.ToString("N0");
                foreach (string str in pEventGiftVO.pItemInfoList)
                {
                    string[] temp = str.Split('_');
                    pSimpleVList.Add(new ulong[] { pData[0], ulong.Parse(temp[0]), ulong.Parse(temp[1]), pData[2], pData[3] });
                }
            }
            else if (pData[0] == 2)
            {
                // 联盟活动只有礼包,默认数量为1
                pSimpleVList.Add(new ulong[] { pData[0], pData[1], 1, pData[2], pData[3] });
            }

            // For any other type, or for a gift with no items, nothing is built and the nested
            // list's dataProvider is not reassigned.
            if (pSimpleVList.Count > 0)
            {
                m_pSimpleVList.dataProvider = pSimpleVList;
            }
        }
    }
    #endregion
}
