/*
 * Draws one reward entry. The first value picks either the item config (1) or the alliance gift
 * config (2) for the icon and name, with a count suffix. The threshold is then compared with the
 * current points to decide which of two images is shown.
 */
using UnityEngine;
using UnityEngine.UI;
using data;

public class EventAwardSubRender : ARender
{
    #region 字段
    private Image m_pFilletImage;
    private Image m_pIconImage;
    private Image m_pNotFilletImage;
    private Text m_pNameText;
    private Text m_pPointText;
    #endregion

    #region 方法

    private void Awake()
    {
        m_pFilletImage = transform.Find("Image_Fillet").GetComponent<Image>();
        m_pIconImage = transform.Find("Image_Icon").GetComponent<Image>();
        m_pNameText = transform.Find("Text_Name").GetComponent<Text>();
        m_pNotFilletImage = transform.Find("Image_NotFillet").GetComponent<Image>();
        m_pPointText = transform.Find("Text_Point").GetComponent<Text>();
    }

    protected override void refreshView()
    {
        ulong[] pData = data as ulong[];
        if (pData != null && pData.Length == 5)
        {
            // pData is {type, id, count, threshold, current}, as built by EventAwardRender.
            if (pData[0] == 1)
            {
                ItemVO pItemVO = TInstance<ItemConfProxy>.GetInstance.GetItemVOByID((int)(pData[1]));
                m_pIconImage.sprite = TResources.loadSprite(pItemVO.strIcon);
                // This produces text such as "Name x 5". Alliance gift rows arrive with a count of
                // 1.
                m_pNameText.text = pItemVO.strName + " x " + pData[2];
            }
            else if (pData[0] == 2)
            {
                AllianceGiftVO pAllianceGiftVO = AllianceGiftConfProxy.GetInstance.GetAllianceGiftVOByID((int)(pData[1]));
                m_pIconImage.sprite = TResources.loadSprite(pAllianceGiftVO.strIcon);
                m_pNameText.text = pAllianceGiftVO.strName + " x " + pData[2];
            }
            m_pPointText.text = pData[3].ToString("N0");
            // If the threshold is above the current points, Image_NotFillet is shown; if the
            // points reach or pass it, Image_Fillet is shown. For example, threshold 5000 with
            // 4999 points gives NotFillet, and with 5000 points gives Fillet.
            if (pData[3] > pData[4])
            {
                m_pNotFilletImage.gameObject.SetActive(true);
                m_pFilletImage.gameObject.SetActive(false);
            }
            else
            {
                m_pNotFilletImage.gameObject.SetActive(false);
                m_pFilletImage.gameObject.SetActive(true);
            }
        }
    }
    #endregion
}
