/*
 * create() makes a bare GameObject carrying PreView, DestroyWhenBackKey and this view. The caller
 * then calls initView once with the results and the screen to return to. initView stores that
 * screen on PreView and adds one row per result plus the close button. Closing sets PreView.isBack
 * and destroys the object.
 */
using System.Collections.Generic;
using data;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Troop-by-troop losses of a battle, built in code: a root "BattleResultDetailReportView" with
/// one "Render_i" per ArmyResult ("Text_Name" unit name, "Text_Left", "Text_Lose",
/// "Text_Recover") and a "CloseBtn".
/// </summary>
public class BattleResultDetailReportView : MonoBehaviour
{
    public static BattleResultDetailReportView create()
    {
        GameObject pObject = new GameObject("BattleResultDetailReportView");
        pObject.AddComponent<PreView>();
        pObject.AddComponent<DestroyWhenBackKey>();
        return pObject.AddComponent<BattleResultDetailReportView>();
    }

    public void initView(List<ArmyResult> pArmyResultList, GameObject pPreView)
    {
        GetComponent<PreView>().preView = pPreView;
        if (pArmyResultList != null)
        {
            for (int i = 0; i < pArmyResultList.Count; i++)
            {
                ArmyResult pResult = pArmyResultList[i];
                // When the unit id has no config entry, the name falls back to the numeric id; for
                // example, type 101 shows "101".
                BattleUnitVO pUnit = BattleUnitProxy.instance.getUnitVOByID(pResult.type);

                // Rows are named by list index, so the first result becomes "Render_0".
                GameObject pRow = new GameObject("Render_" + i);
                pRow.transform.SetParent(transform, false);
                ViewBuildUtil.AddText(pRow.transform, "Text_Name", pUnit != null ? pUnit.name : pResult.type.ToString());
                // "N0" adds group separators in the current culture, so 12345 becomes "12,345" in
                // English.
                ViewBuildUtil.AddText(pRow.transform, "Text_Left", pResult.armyleft.ToString("N0"));
                ViewBuildUtil.AddText(pRow.transform, "Text_Lose", pResult.armylose.ToString("N0"));
                ViewBuildUtil.AddText(pRow.transform, "Text_Recover", pResult.armyrecover.ToString("N0"));
            }
        }

        // The button is added even when the list is null, so the screen can always be closed.
        ViewBuildUtil.AddButton(transform, "CloseBtn", LM.getText("com@OK"), OnCloseBtnClick);
    }

    public void OnCloseBtnClick()
    {
        GetComponent<PreView>().isBack = true;
        Destroy(gameObject);
    }
}
