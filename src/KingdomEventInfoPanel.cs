/*
 * Fills the kingdom event page from an EventAdvancedVO held as row data. refreshView routes parts
 * of its EventInfo to child panels. VS servers, difficulty and scoring rules are always set. A
 * personal section is set when person_event_info exists, and an alliance section only when the
 * event has union info and the player belongs to an alliance. Each section reads its current
 * points from EventService, passes them to its slider, award and rank panels with the same point
 * thresholds, and hides those panels when its data is absent. Two buttons open the instructions
 * view and switch to the world scene.
 */
using data;
using UnityEngine;
using UnityEngine.UI;

public class KingdomEventInfoPanel : ARender
{
    #region 字段
    private DifficultyPanel m_pDifficultyPanel;
    private EventAwardPanel m_pEventAwardPanel1;
    private EventFuncPanel m_pEventFuncPanel;
    private EventInfoPanel m_pEventInfoPanel;
    private PointSliderPanel m_pPointSliderPanel1;
    private RankInfoPanel m_pRankInfoPanel1;
    private VSPanel m_pVSPanel;
    private EventAllianceRankPanel m_pEventAllianceRankPanel;
    private EventAwardPanel m_pEventAwardPanel2;
    /// <summary>
    /// Panel_5 contains the alliance header and the second slider, so hiding it also hides those
    /// children.
    /// </summary>
    private GameObject m_pPanel5;
    private Image m_pAllianceIconImage;
    private PointSliderPanel m_pPointSliderPanel2;
    private RankInfoPanel m_pRankInfoPanel2;
    private Text m_pAllianceNameText;
    private Text m_pAlliancePointText;
    #endregion

    #region 方法
    /// <summary>
    /// Child paths are fixed. The award, rank and alliance rank panels sit at the top level, while
    /// the slider panels sit under Panel_4 and Panel_5.
    /// </summary>
    private void Awake()
    {
        m_pAllianceIconImage = transform.Find("Panel_5/Panel_AllianceInfo/Image_Icon").GetComponent<Image>();
        m_pAllianceNameText = transform.Find("Panel_5/Panel_AllianceInfo/Text_Name").GetComponent<Text>();
        m_pAlliancePointText = transform.Find("Panel_5/Panel_AllianceInfo/Text_Point").GetComponent<Text>();
        m_pDifficultyPanel = transform.Find("Panel_1/DifficultyPanel").GetComponent<DifficultyPanel>();
        m_pEventAllianceRankPanel = transform.Find("EventAllianceRankPanel").GetComponent<EventAllianceRankPanel>();
        m_pEventAwardPanel1 = transform.Find("EventAwardPanel_1").GetComponent<EventAwardPanel>();
        m_pEventAwardPanel2 = transform.Find("EventAwardPanel_2").GetComponent<EventAwardPanel>();
        m_pEventFuncPanel = transform.Find("Panel_4/EventFuncPanel").GetComponent<EventFuncPanel>();
        m_pEventInfoPanel = transform.Find("Panel_4/EventInfoPanel").GetComponent<EventInfoPanel>();
        m_pPanel5 = transform.Find("Panel_5").gameObject;
        m_pPointSliderPanel1 = transform.Find("Panel_4/PointSliderPanel").GetComponent<PointSliderPanel>();
        m_pPointSliderPanel2 = transform.Find("Panel_5/PointSliderPanel").GetComponent<PointSliderPanel>();
        m_pRankInfoPanel1 = transform.Find("RankAwardPanel_1").GetComponent<RankInfoPanel>();
        m_pRankInfoPanel2 = transform.Find("RankAwardPanel_2").GetComponent<RankInfoPanel>();
        m_pVSPanel = transform.Find("Panel_2/Panel_VS").GetComponent<VSPanel>();
    }

    protected override void refreshView()
    {
        EventAdvancedVO pEventAdvancedVO = data as EventAdvancedVO;
        // Data that is not an EventAdvancedVO destroys the whole panel rather than hiding it.
        if (pEventAdvancedVO == null)
        {
            Destroy(gameObject);
            return;
        }
        if (pEventAdvancedVO.pEventInfo != null)
        {
            EventInfo pEventInfo = pEventAdvancedVO.pEventInfo;
            m_pVSPanel.SetVsServer(pEventInfo.VSServer);
            m_pDifficultyPanel.SetDifficulty(pEventInfo.diff_type);
            m_pEventFuncPanel.SetFuncInfo(pEventInfo.point_type, pEventInfo.point_ratio);
            if (pEventInfo.person_event_info != null)
            {
                PersonEventInfo pPersonEventInfo = pEventInfo.person_event_info;
                // The last argument selects personal (false) or alliance (true) points for this
                // event id and type.
                ulong nPoint = TInstanceWithEventDispatcher<EventService>.GetInstance.GetEventPointByID(pEventInfo.event_id, pEventInfo.type, false);
                // EventInfoPanel is set up only here, so an event without personal info shows no
                // status header or countdown, even when it has alliance info.
                m_pEventInfoPanel.SetInfo(pEventAdvancedVO, nPoint);
                m_pPointSliderPanel1.SetPoint(pPersonEventInfo.point_section, nPoint);
                // Type 1 sends the award rows down EventAwardRender's event gift branch.
                // point_section serves both as the slider's sections and as the award thresholds,
                // so a list whose length isn't 3 hides the slider while the awards can still show.
                m_pEventAwardPanel1.SetAwardData(1, LM.getText("KingdomEventInfoPanel@MyAward"), LM.getText("KingdomEventInfoPanel@Info3"), LM.getText("KingdomEventInfoPanel@Info4"), pPersonEventInfo.prize, pPersonEventInfo.point_section, nPoint);
                m_pRankInfoPanel1.SetRankInfo(1, LM.getText("EventView@Text1"), LM.getText("EventView@Text2"), LM.getText("EventView@Text3"), pPersonEventInfo.point_section, nPoint, pPersonEventInfo.rank_section, pPersonEventInfo.rank_gift);
            }
            else
            {
                m_pEventInfoPanel.gameObject.SetActive(false);
                m_pPointSliderPanel1.gameObject.SetActive(false);
                m_pEventAwardPanel1.gameObject.SetActive(false);
                m_pRankInfoPanel1.gameObject.SetActive(false);
            }
            // Both checks are needed, because the player's union data supplies the icon, tag and
            // name below.
            if (pEventInfo.union_event_info != null && LoginService.Instance.loginInfo.union_data != null)
            {
                UnionEventInfo pUnionEventInfo = pEventInfo.union_event_info;
                ulong nPoint = TInstanceWithEventDispatcher<EventService>.GetInstance.GetEventPointByID(pEventInfo.event_id, pEventInfo.type, true);
                m_pPanel5.gameObject.SetActive(true);
                m_pAllianceIconImage.sprite = TResources.loadSprite("icon/alliance/slogan/" + LoginService.Instance.loginInfo.union_data.union_pic);
                // Puts the alliance tag in brackets before the name, e.g. tag ABC and name Wolves
                // give (ABC)Wolves.
                m_pAllianceNameText.text = "(" + LoginService.Instance.loginInfo.union_data.union_nick + ")" + LoginService.Instance.loginInfo.union_data.union_name;
                m_pAlliancePointText.text = nPoint.ToString("N0");
                m_pPointSliderPanel2.SetPoint(pUnionEventInfo.union_point_section, nPoint);
                // Type 2 makes each award row a single alliance gift with a count of 1.
                m_pEventAwardPanel2.SetAwardData(2, LM.getText("EventView@Text4"), LM.getText("EventView@Text5"), LM.getText("EventView@Text6"), pUnionEventInfo.union_prize, pUnionEventInfo.union_point_section, nPoint);
                m_pRankInfoPanel2.SetRankInfo(2, LM.getText("EventView@Text7"), LM.getText("EventView@Text8"), LM.getText("EventView@Text9"), pUnionEventInfo.union_point_section, nPoint, pUnionEventInfo.rank_section, pUnionEventInfo.union_rank_prize);
                // The top five alliance ranking is selected by event type, not by event id.
                m_pEventAllianceRankPanel.SetAwardData(pEventInfo.type, TInstanceWithEventDispatcher<EventService>.GetInstance.GetTop5AllianceEventRankInfoByEventType(pEventInfo.type));
            }
            else
            {
                m_pEventAwardPanel2.gameObject.SetActive(false);
                m_pPanel5.gameObject.SetActive(false);
                m_pPointSliderPanel2.gameObject.SetActive(false);
                m_pRankInfoPanel2.gameObject.SetActive(false);
                m_pEventAllianceRankPanel.gameObject.SetActive(false);
            }
        }
        else
        {
            // With no EventInfo every child panel is hidden, but this panel stays, unlike the case
            // of null data.
            m_pDifficultyPanel.gameObject.SetActive(false);
            m_pEventAwardPanel1.gameObject.SetActive(false);
            m_pEventAwardPanel2.gameObject.SetActive(false);
            m_pEventFuncPanel.gameObject.SetActive(false);
            m_pEventInfoPanel.gameObject.SetActive(false);
            m_pPanel5.gameObject.SetActive(false);
            m_pPointSliderPanel1.gameObject.SetActive(false);
            m_pPointSliderPanel2.gameObject.SetActive(false);
            m_pRankInfoPanel1.gameObject.SetActive(false);
            m_pRankInfoPanel2.gameObject.SetActive(false);
            m_pVSPanel.gameObject.SetActive(false);
            m_pEventAllianceRankPanel.gameObject.SetActive(false);
        }
    }

    public void OnOperatingInstructionsBtnClick()
    {
        KingdomEventInfoView.Create();
    }

    public void OnGoToMapBtnClick()
    {
        // The player's base_k is stored in MoveToK.targetK before the WorldScene load is
        // requested.
        MoveToK.targetK = LoginService.Instance.loginInfo.home_user_data.base_info.base_k;
        LoadLevelView.show("WorldScene");
    }
    #endregion
}
