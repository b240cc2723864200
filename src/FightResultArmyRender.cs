using data;
using UnityEngine.UI;

/// <summary>
/// Troop row of the missile report detail's lists (MissileReportDetailView): "nameTxt", "liveTxt"
/// (left) and "killTxt" (lost). Data is a string array {name, lost} or {name, left, lost}, or an
/// ArmyResult (unit name, left, lost).
/// </summary>
public class FightResultArmyRender : ARender
{
    protected override void refreshView()
    {
        string[] pRow = this.data as string[];
        ArmyResult pResult = this.data as ArmyResult;
        if (pResult != null)
        {
            pRow = new string[] { BattleUnitProxy.instance.getUnitVOByID(pResult.type).name, pResult.armyleft.ToString("N0"), pResult.armylose.ToString("N0") };
        }
        this.GetTText("nameTxt").text = pRow[0];
        this.GetTText("liveTxt").text = pRow.Length > 2 ? pRow[1] : string.Empty;
        this.GetTText("killTxt").text = pRow[pRow.Length - 1];
    }
}
