/*
 * Shows one scoring rule row. The function id from an int[2] row is looked up to get its name, and
 * the point value is formatted with group separators into the com@PointAndNum template.
 */
using UnityEngine.UI;

public class EventFuncRender : ARender
{
    #region 字段
    private Text m_pNameText;
    private Text m_pPointText;
    #endregion

    #region 方法


    private void Awake()
    {
        m_pNameText = transform.Find("Text_Name").GetComponent<Text>();
        m_pPointText = transform.Find("Text_Point").GetComponent<Text>();
    }

    protected override void refreshView()
    {
        int[] pData = data as int[];
        if (pData != null && pData.Length == 2)
        {
            m_pNameText.text = EventFuncConfProxy.GetInstance.GetEventFuncVOByID(pData[0]).strName;
            LM.setText(m_pPointText, "com@PointAndNum", pData[1].ToString("N0"));
        }
    }
    #endregion
}
