/*
 * Shows an event's status header and keeps its countdown text current. SetInfo stores the
 * EventAdvancedVO, picks the label, colour and type icon, and shows the points. It then restarts a
 * once-per-second coroutine that re-reads the VO's remaining time.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

public class EventInfoPanel : MonoBehaviour
{
    #region 字段

    //状态颜色
    public Color[] StatusColor;

    // 时间状态图标
    public Sprite[] IconSprite;

    // 协程
    private Coroutine m_pCoroutine;

    // 活动高级数据
    private EventAdvancedVO m_pEventAdvancedVO;
    private Image m_pIconImage;
    private Text m_pLeftTimeText;
    private Text m_pPointText;
    private Text m_pStatusText;
    #endregion

    #region 方法

    private void Awake()
    {
        m_pStatusText = this.GetTText("Text_Status");
        m_pIconImage = transform.Find("Image_Icon").GetComponent<Image>();
        m_pLeftTimeText = transform.Find("Text_LeftTime").GetComponent<Text>();
        m_pPointText = transform.Find("Text_Point").GetComponent<Text>();
    }

    public void SetInfo(EventAdvancedVO pEventAdvancedVO, ulong ulPoint)
    {
        gameObject.SetActive(true);
        m_pEventAdvancedVO = pEventAdvancedVO;
        if (m_pEventAdvancedVO.pEventBaseInfo.status == 1)
        {
            LM.setText(m_pStatusText, "com@LeftTimeToBegin");
            m_pLeftTimeText.color = StatusColor[0];
        }
        else
        {
            LM.setText(m_pStatusText, "com@LeftTimeToEnd");
            m_pLeftTimeText.color = StatusColor[1];
        }
        // Event type 1 maps to IconSprite[0] and type 2 to IconSprite[1]. The array needs an entry
        // for every type passed in.
        m_pIconImage.sprite = IconSprite[m_pEventAdvancedVO.pEventBaseInfo.type - 1];
        m_pPointText.text = ulPoint.ToString("N0");
        // Stopping the previous coroutine keeps a single ticker per panel when SetInfo is called
        // again.
        if (m_pCoroutine != null)
        {
            StopCoroutine(m_pCoroutine);
        }
        m_pCoroutine = StartCoroutine(SetProgressPercent());
    }

    /// <summary>
    /// This coroutine only displays nLeftTime and never changes it. While the value is below zero,
    /// it asks EventService for base event info again on every one-second tick.
    /// </summary>
    IEnumerator SetProgressPercent()
    {
        while (true)
        {
            if (m_pEventAdvancedVO.nLeftTime < 0)
            {
                TInstanceWithEventDispatcher<EventService>.GetInstance.GetBaseEventInfo();
            }
            m_pLeftTimeText.text = DateUtil.getTimeStr(m_pEventAdvancedVO.nLeftTime);
            yield return new WaitForSeconds(1);
        }
    }
	#endregion
}
