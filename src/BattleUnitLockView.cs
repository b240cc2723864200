/*
 * Explains why a unit is locked: Create builds the dialog with its OK button, then the caller
 * passes the previous view to InitView, which shows the picked unit's name and one text row per
 * tech it still needs.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Tells why the unit picked in BattleUnitBuildSession cannot be built yet: one row per tech it
/// needs that is not researched.
/// </summary>
public class BattleUnitLockView : MonoBehaviour
{
    public static BattleUnitLockView Create()
    {
        BattleUnitLockView view = ViewBuildUtil.CreateView<BattleUnitLockView>("BattleUnitLockView");
        ViewBuildUtil.AddButton(view.transform, "MainPanel/closeBtn", LM.getText("com@OK"), view.close);
        return view;
    }

    /// <summary>
    /// The previous view is linked before the null check, so the link is set even when no unit is
    /// picked and the dialog stays empty.
    /// </summary>
    public void InitView(GameObject pPreView)
    {
        GetComponent<PreView>().preView = pPreView;
        BattleUnitVO unit = BattleUnitBuildSession.GetInstance.pActiveBattleUnit;
        if (unit == null)
        {
            return;
        }
        ViewBuildUtil.AddText(transform, "MainPanel/nameTxt", unit.name);
        int row = 0;
        // Ids of 0 and finished techs take no row, so with dependList 0|12|15 and tech 12
        // researched, only tec0 is filled, with tech 15.
        foreach (int tecID in unit.dependList)
        {
            if (tecID == 0 || AcademyService.instance.getTecFinished(tecID))
            {
                continue;
            }
            TecAdvancedVO tec = TecConfProxy.instance.getTecAdvancedVOByID(tecID);
            ViewBuildUtil.AddText(transform, "MainPanel/list/tec" + row, tec != null ? tec.name : tecID.ToString());
            row++;
        }
    }

    public void close()
    {
        ViewBuildUtil.CloseView(gameObject);
    }
}
