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
        GetText("mask/Panel/title/Text").text = strAttacker + " VS " + strDefender + "  " +
            LM.getText(m_pFightData.win_flag == 1 ? "com@attackSuccess_1" : "com@attackSuccess_2");

        string strSource = string.Empty;
        int[] arrRob = new int[] { m_pFightData.rob_source1, m_pFightData.rob_source2, m_pFightData.rob_source3, m_pFightData.rob_source4, m_pFightData.rob_source5 };
        for (int i = 0; i < arrRob.Length; i++)
        {
            if (arrRob[i] > 0)
            {
                strSource += UserResourceUtil.GetResourceName(i + 1) + " " + UserResourceUtil.GetFormated(arrRob[i]) + "\n";
            }
        }
        GetText("mask/Panel/source/Text").text = strSource;

        GetText("mask/Panel/players/attacker/Text").text = SideText("com@attacker", pAttack);
        GetText("mask/Panel/players/defender/Text").text = SideText("com@defencer", pDefence);
    }

    private static string SideText(string strLabelKey, FightResult pResult)
    {
        if (pResult == null)
            return LM.getText(strLabelKey);
        return LM.getText(strLabelKey) + " " + pResult.name + "\n" +
            LM.getText("com@armyNum:") + pResult.total_army.ToString("N0") + "\n" +
            LM.getText("com@troopLoseWithP", pResult.total_die.ToString("N0"));
    }

    /// <summary>
    /// The Text at path under this view, made (with its parents) when missing.
    /// </summary>
    private Text GetText(string strPath)
    {
        Transform pParent = transform;
        foreach (string strName in strPath.Split('/'))
        {
            Transform pChild = pParent.Find(strName);
            if (pChild == null)
            {
                GameObject pObject = new GameObject(strName);
                pObject.transform.SetParent(pParent, false);
                pChild = pObject.transform;
            }
            pParent = pChild;
        }
        Text pText = pParent.GetComponent<Text>();
        if (pText == null)
        {
            pText = pParent.gameObject.AddComponent<Text>();
        }
        return pText;
    }
}
