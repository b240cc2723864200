/*
 * Draws one rank reward row from an int[4] of {type, lowest rank, highest rank, gift id}. The
 * title shows the rank span, and the gift is expanded into int[3] entries for the nested list on
 * the same GameObject.
 */
using UnityEngine.UI;
using System.Collections.Generic;

public class RankAwardRender : ARender
{
    #region 字段
    private SimpleVList m_pSimpleVList;
    private Text m_pTitleText;
    #endregion

    #region 方法

    private void Awake()
    {
        m_pTitleText = transform.Find("Text_Title").GetComponent<Text>();
        m_pSimpleVList = transform.GetComponent<SimpleVList>();
    }

    protected override void refreshView()
    {
        int[] pData = data as int[];
        if (pData != null && pData.Length == 4)
        {
            string strNum = string.Empty;
            // Equal bounds show one number; otherwise the span is shown, e.g. 4 and 10 give
            // "4~10".
            if (pData[1] == pData[2])
            {
                strNum = pData[1].ToString();
            }
            else
            {
                strNum = pData[1] + "~" + pData[2];
            }
            LM.setText(m_pTitleText, "RankAwardRender@Text_Title", strNum);
            List<object> pSimpleVList = new List<object>();
            // For type 1, each "id_count" item string of the gift becomes {1, id, count}. Type 2
            // adds the gift id itself with a count of 0. Other types build nothing, so the list's
            // dataProvider is not reassigned.
            if (pData[0] == 1)
            {
                EventGiftVO pEventGiftVO = EventGiftConfProxy.GetInstance.GetEventGiftVOByID(pData[3]);
                foreach (string str in pEventGiftVO.pItemInfoList)
                {
                    string[] temp = str.Split('_');
                    pSimpleVList.Add(new int[] { pData[0], int.Parse(temp[0]), int.Parse(temp[1]) });
                }
            }
            else if (pData[0] == 2)
            {
                pSimpleVList.Add(new int[] { pData[0], pData[3], 0 });
            }
            if (pSimpleVList.Count > 0)
            {
                m_pSimpleVList.dataProvider = pSimpleVList;
            }
        }
    }
    #endregion
}
