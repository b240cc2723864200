using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Manual troop choice of the troop screen: one row per unit type the player has free units of
/// (name and units left, a slider for how many to take); "ok" puts each chosen amount into a troop
/// of BattleTroopSession (as many troops as the march holds) and closes.
/// </summary>
public class ChooseBattleArmyView : MonoBehaviour
{
    private List<BattleUnitVO> _units = new List<BattleUnitVO>();

    public static void create()
    {
        ChooseBattleArmyView view = ViewBuildUtil.CreateView<ChooseBattleArmyView>("ChooseBattleArmyView");
        view.build();
    }

    private void build()
    {
        Transform root = transform;
        _units.Clear();
        foreach (object source in BattleTroopSession.instance.getArmySource())
        {
            _units.Add(source as BattleUnitVO);
        }
        for (int i = 0; i < _units.Count; i++)
        {
            BattleUnitVO unit = _units[i];
            int left = BattleTroopSession.instance.getLeftNumByArmyType(unit.id);
            string row = "Panel/mask/list/row" + i;
            ViewBuildUtil.AddText(root, row + "/nameTxt", unit.name);
            ViewBuildUtil.AddText(root, row + "/leftTxt", left.ToString("N0"));
            Slider slider = ViewBuildUtil.AddSlider(root, row + "/Slider", 0, left, 0);
            slider.wholeNumbers = true;
        }
        ViewBuildUtil.AddText(root, "Panel/emptyTxt", LM.getText("com@notroopavilable")).gameObject.SetActive(_units.Count == 0);
        ViewBuildUtil.AddButton(root, "Panel/okBtn", LM.getText("com@OK"), ok);
        ViewBuildUtil.AddButton(root, "Panel/closeBtn", LM.getText("com@cancelLabel"), close);
    }

    public void ok()
    {
        for (int i = 0; i < _units.Count; i++)
        {
            int num = (int)transform.Find("Panel/mask/list/row" + i + "/Slider").GetComponent<Slider>().value;
            if (num > 0)
            {
                BattleTroopSession.instance.addTroop(_units[i].id, num);
            }
        }
        BattleTroopSession.instance.dispatchEvent(BattleTroopSessionEventEnum.ON_TROOP_CHANGE);
        close();
    }

    public void close()
    {
        Destroy(gameObject);
    }
}
