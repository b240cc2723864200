using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// One quest of the quest screen (QuestView), data QuestVO: its level as its name, its state, a
/// begin button on a quest not begun and a claim button on a finished one. The screen redraws the
/// rows on each QUEST_UPDATE.
/// </summary>
public class QuestRender : ARender
{
    private Text m_pNameText;
    private Text m_pStateText;
    private GameObject m_pBeginButton;
    private GameObject m_pAwardButton;

    void Awake()
    {
        m_pNameText = this.GetTText("Text_Name");
        m_pStateText = this.GetTText("Text_State");
        m_pBeginButton = transform.Find("Button_Begin").gameObject;
        m_pAwardButton = transform.Find("Button_Award").gameObject;
    }

    protected override void refreshView()
    {
        QuestVO pQuestVO = this.data as QuestVO;

        m_pNameText.text = LM.getText("QuestRender@Text_Name", pQuestVO.data.level);
        if (pQuestVO.hasFinished)
        {
            m_pStateText.text = LM.getText("QuestRender@Finished");
        }
        else if (pQuestVO.isDoing)
        {
            m_pStateText.text = LM.getText("com@doing");
        }
        else
        {
            m_pStateText.text = LM.getText("QuestRender@NotBegun");
        }
        m_pBeginButton.SetActive(pQuestVO.data.status == QuestVO.STATUS_NEW);
        m_pAwardButton.SetActive(pQuestVO.hasFinished);
    }

    public void OnBeginBtnClick()
    {
        QuestService.instance.reqBeginQuest(this.data as QuestVO);
    }

    public void OnAwardBtnClick()
    {
        QuestService.instance.reqQuestAward(this.data as QuestVO);
    }
}
