/*
 * Fills the personal event page from an EventAdvancedVO. Difficulty and scoring rules come from
 * the EventInfo. When personal info exists, the player's personal points drive the status, slider,
 * milestone award and rank reward panels. It mirrors the personal half of KingdomEventInfoPanel,
 * with its own text keys and no VS or alliance parts.
 */
using UnityEngine;
using data;

public class PersonEventInfoPanel : ARender
{
    #region 字段
    private DifficultyPanel m_pDifficultyPanel;
    private EventAwardPanel m_pEventAwardPanel;
    private EventFuncPanel m_pEventFuncPanel;
    private EventInfoPanel m_pEventInfoPanel;
    private PointSliderPanel m_pPointSliderPanel;
    private RankInfoPanel m_pRankInfoPanel;
    #endregion

    #region 方法
    private void Awake()
    {
        m_pDifficultyPanel = transform.Find("Panel_1/DifficultyPanel").GetComponent<DifficultyPanel>();
        m_pEventAwardPanel = transform.Find("EventAwardPanel").GetComponent<EventAwardPanel>();
        m_pEventFuncPanel = transform.Find("Panel_1/EventFuncPanel").GetComponent<EventFuncPanel>();
        m_pEventInfoPanel = transform.Find("Panel_1/EventInfoPanel").GetComponent<EventInfoPanel>();
        m_pPointSliderPanel = transform.Find("Panel_1/PointSliderPanel").GetComponent<PointSliderPanel>();
        m_pRankInfoPanel = transform.Find("RankAwardPanel").GetComponent<RankInfoPanel>();
    }

    protected override void refreshView()
    {
        EventAdvancedVO pEventAdvancedVO = data as EventAdvancedVO;
        // Data that is not an EventAdvancedVO destroys the panel. A VO without EventInfo only
        // hides the children below.
        if (pEventAdvancedVO == null)
        {
            Destroy(gameObject);
            return;
        }
        if (pEventAdvancedVO.pEventInfo != null)
        {
            EventInfo pEventInfo = pEventAdvancedVO.pEventInfo;
            m_pDifficultyPanel.SetDifficulty(pEventInfo.diff_type);
            m_pEventFuncPanel.SetFuncInfo(pEventInfo.point_type, pEventInfo.point_ratio);
            if (pEventInfo.person_event_info != null)
            {
                PersonEventInfo pPersonEventInfo = pEventInfo.person_event_info;
                // Passing false requests personal rather than alliance points. The same value
                // feeds all four panels, so they show the same total.
                ulong nPoint = TInstanceWithEventDispatcher<EventService>.GetInstance.GetEventPointByID(pEventInfo.event_id, pEventInfo.type, false);
                m_pEventInfoPanel.SetInfo(pEventAdvancedVO, nPoint);
                m_pPointSliderPanel.SetPoint(pPersonEventInfo.point_section, nPoint);
                // Type 1 sends the award rows down the event gift branch. point_section serves as
                // both the slider sections and the award thresholds, paired index by index with
                // prize.
                m_pEventAwardPanel.SetAwardData(1, LM.getText("EventView@Text12"), LM.getText("EventView@Text13"), LM.getText("EventView@Text17"), pPersonEventInfo.prize, pPersonEventInfo.point_section, nPoint);
                m_pRankInfoPanel.SetRankInfo(1, LM.getText("EventView@Text14"), LM.getText("EventView@Text18"), LM.getText("EventView@Text19"), pPersonEventInfo.point_section, nPoint, pPersonEventInfo.rank_section, pPersonEventInfo.rank_gift);
            }
            else
            {
                // Difficulty and scoring rules stay visible here, because they come from EventInfo
                // rather than from the personal data.
                m_pEventInfoPanel.gameObject.SetActive(false);
                m_pPointSliderPanel.gameObject.SetActive(false);
                m_pEventAwardPanel.gameObject.SetActive(false);
                m_pRankInfoPanel.gameObject.SetActive(false);
            }
        }
        else
        {
            m_pDifficultyPanel.gameObject.SetActive(false);
            m_pEventFuncPanel.gameObject.SetActive(false);
            m_pEventInfoPanel.gameObject.SetActive(false);
            m_pPointSliderPanel.gameObject.SetActive(false);
            m_pEventAwardPanel.gameObject.SetActive(false);
            m_pRankInfoPanel.gameObject.SetActive(false);
        }
    }

    #endregion
}
