using data;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Battle part of a report screen (child "BattleReportView" of BattleResultView). Setting data
/// draws the FightData into its texts, found under "mask/Panel" or made there when the screen
/// has none: "title/Text" (attacker against defender and the outcome), "source/Text" (resources
/// taken) and "players/attacker/Text", "players/defender/Text" (troops and losses per side).
/// </summary>
public class BattleReportView : MonoBehaviour
{
    private FightData m_pFightData;

    public FightData data
    {
        get { return m_pFightData; }
        set
        {
            m_pFightData = value;
            RefreshView();
        }
    }

    private void RefreshView()
    {
        if (m_pFightData == null)
            return;

        FightResult pAttack = m_pFightData.attack_result;
        FightResult pDefence = m_pFightData.defence_result;

        string strAttacker = pAttack == null ? string.Empty : pAttack.name;
        string strDefender = pDefence == null ? string.Empty : pDefence.name;
        ViewBuildUtil.AddText(transform, "mask/Panel/title/Text", null).text = strAttacker + " VS " + strDefender + "  " +
            LM.getText(m_pFightData.win_flag == 1 ? "BattleReportView@Win" : "BattleReportView@Lose");

        string strSource = string.Empty;
        int[] arrRob = new int[] { m_pFightData.rob_source1, m_pFightData.rob_source2, m_pFightData.rob_source3, m_pFightData.rob_source4, m_pFightData.rob_source5 };
        for (int i = 0; i < arrRob.Length; i++)
        {
            if (arrRob[i] > 0)
            {
                strSource += UserResourceUtil.GetResourceName(i + 1) + " " + UserResourceUtil.GetFormated(arrRob[i]) + "\n";
            }
        }
        ViewBuildUtil.AddText(transform, "mask/Panel/source/Text", null).text = strSource;

        ViewBuildUtil.AddText(transform, "mask/Panel/players/attacker/Text", null).text = SideText("com@attacker", pAttack);
        ViewBuildUtil.AddText(transform, "mask/Panel/players/defender/Text", null).text = SideText("com@defencer", pDefence);
    }

    private static string SideText(string strLabelKey, FightResult pResult)
    {
        if (pResult == null)
            return LM.getText(strLabelKey);
        return LM.getText(strLabelKey) + " " + pResult.name + "\n" +
            LM.getText("com@armyNum:", pResult.total_army.ToString("N0")) + "\n" +
            LM.getText("com@troopLoseWithP", pResult.total_die.ToString("N0"));
    }
}
