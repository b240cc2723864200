using UnityEngine;
using UnityEngine.UI;
using data;

/// <summary>
/// Row of the military factory for one troop type (BattleUnitVO): name and units owned; a click
/// opens the training dialog for it.
/// </summary>
public class MilitaryFactoriesRender : ARender
{
    protected override void refreshView()
    {
        BattleUnitVO unit = data as BattleUnitVO;
        if (unit == null)
        {
            return;
        }
        ArmyDesc owned = LoginService.Instance.getArmyDescByType(unit.id);
        ViewBuildUtil.AddText(transform, "Text_Name", unit.name);
        ViewBuildUtil.AddText(transform, "InfoPanel/Text_All", (owned != null ? owned.soldier_num : 0).ToString("N0"));
    }

    public override void onClickRender()
    {
        BattleUnitVO unit = data as BattleUnitVO;
        if (unit == null)
        {
            return;
        }
        if (BattleUnitBuildSession.GetInstance.bIsDefence)
        {
            BattleUnitBuildSession.GetInstance.CreateSession(null, false);
        }
        BattleUnitBuildSession.GetInstance.pActiveBattleUnit = unit;
        if (unit.isMeetDependent)
        {
            BattleUnitSelectView.Create();
        }
        else
        {
            BattleUnitLockView.Create().InitView(transform.root.gameObject);
        }
    }
}
