using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Explanation of one quest kind, built in code: a root "QuestInfoView" with "Text_Title" (the
/// kind's name), "Text_Desc" (its description text, every part) and a "CloseBtn". Setting kind
/// fills the texts.
/// </summary>
public class QuestInfoView : MonoBehaviour
{
    private MissionKind m_eKind;
    private Text m_pTitleText;
    private Text m_pDescText;

    public static QuestInfoView create()
    {
        return new GameObject("QuestInfoView").AddComponent<QuestInfoView>();
    }

    void Awake()
    {
        m_pTitleText = ViewBuildUtil.AddText(transform, "Text_Title", string.Empty);
        m_pDescText = ViewBuildUtil.AddText(transform, "Text_Desc", string.Empty);
        ViewBuildUtil.AddButton(transform, "CloseBtn", LM.getText("com@OK"), OnCloseBtnClick);
    }

    public MissionKind kind
    {
        get { return m_eKind; }
        set
        {
            m_eKind = value;
            string strName = "com@baseMission";
            string strDesc = string.Empty;
            if (m_eKind == MissionKind.DAY_MISSION)
            {
                strName = "com@dayMission";
                strDesc = "com@dayQuestDesc";
            }
            else if (m_eKind == MissionKind.UNION_MISSION)
            {
                strName = "com@unionMission";
                strDesc = "com@unionQuestDesc";
            }
            else if (m_eKind == MissionKind.VIP_MISSION)
            {
                strName = "com@vipMission";
                strDesc = "com@vipQuestDesc";
            }
            m_pTitleText.text = LM.getText(strName);
            // The description text keeps its parts apart with '|'; here they are shown as lines.
            m_pDescText.text = strDesc == string.Empty ? string.Empty : LM.getText(strDesc).Replace("|", "\n");
        }
    }

    public void OnCloseBtnClick()
    {
        Destroy(gameObject);
    }
}
